/*
 * A component holding only a ushort Level value for other code to read.
 */
using UnityEngine;

public class LevelKey : MonoBehaviour
{
    public ushort Level;
}
