/*
 * Parses a tab-separated row into a message id and its text, with a factory and a resource type
 * built for that record.
 */
using UnityEngine;

using System;

public class GameText : ContainPrimaryKey
{
    public readonly ulong msgID;
    public readonly string msgStr;

	public override ulong GetId()
	{
		return msgID;
	}

	public GameText(string line)
		:base(line)
    {
        int column = 0;
        string[] data = line.Split('\t');

        msgID = ulong.Parse(data[column++]);
		// Only the second column becomes the text, so anything after a further tab in the row is
		// dropped.
		msgStr = data[column++];
    }
}

public class GameTextFactory : IDataFactory<GameText>
{
	public GameText CreateNew(string param)
	{
		return new GameText(param);
	}
}

public class GameTextRes : ResData<GameText, GameTextFactory>
{
    public GameTextRes(string param)
        : base(param)
	{
	}
}
