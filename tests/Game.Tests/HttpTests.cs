/*
 * Checks that a chat upload through HttpManager posts its text to ftpUrl and that the server's
 * reply reaches the context's Response callback.
 */
using System.IO;
using System.Text;
using System.Web;
using Assets.Scripts.Common;
using Http;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class HttpTests
{
    [Fact]
    public void Upload_reply_is_dispatched_to_the_context()
    {
        LoginTests.NewScene();
        string form = null;
        // Reads the posted form's data field and answers with code 0 and a file name as res.
        using var server = new LocalServer(ctx =>
        {
            form = HttpUtility.ParseQueryString(new StreamReader(ctx.Request.InputStream).ReadToEnd())["data"];
            return Encoding.UTF8.GetBytes("{\"code\":0,\"res\":\"voice-1.mp3\",\"errmsg\":\"\"}");
        });
        HttpManager http = MonoSingleton<HttpManager>.Instance();
        http.ftpUrl = server.Url;
        string reply = null;
        http.Upload("hello", new HttpChatContext { Response = r => reply = r });

        // What the game's VD.FixedUpdate does each frame.
        Assert.True(EngineLoop.RunUntil(() =>
        {
            // Each round pumps the manager and its worker, as the frame loop does, until the reply
            // arrives.
            http.Dispatch();
            Singleton<HttpWorker>.Instance().Update();
            return reply != null;
        }, 600));
        Assert.Equal("voice-1.mp3", reply);
        Assert.Contains("\"op\":1", form);
        Assert.Contains("\"data\":\"hello\"", form);
    }
}
