/*
 * Gives the tests a local HTTP server in place of the weather service. Init runs when the module
 * loads: it deletes the saved preferences file, finds a free loopback port and points WEATHER_URL
 * at it. Each Listener serves that port from a background task, answering requests in order with
 * queued replies and recording each raw path and headers. Replies must be queued before the app
 * makes its request.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Xunit;

// The scripts keep their state in statics, as in the app.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class Setup
{
    internal static int Port;

    /// <summary>Runs before any test: an empty PlayerPrefs file, and the app pointed at this machine.</summary>
    [ModuleInitializer]
    internal static void Init()
    {
        File.Delete("PlayerPrefs.json");
        // Port 0 lets the system choose a free port; the probe is stopped so HttpListener can bind
        // it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Environment.SetEnvironmentVariable("WEATHER_URL", "http://127.0.0.1:" + Port + "/");
    }
}

/// <summary>
/// Answers the app's requests with the replies queued, one each, and keeps what it was asked.
/// </summary>
internal sealed class Listener : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    private readonly Queue<(int status, string body)> replies = new Queue<(int, string)>();

    internal readonly List<(string path, NameValueCollection headers)> Requests = new List<(string, NameValueCollection)>();

    internal Listener()
    {
        listener.Prefixes.Add("http://127.0.0.1:" + Setup.Port + "/");
        listener.Start();
        Task.Run(Serve);
    }

    internal Listener Reply(int status, string body)
    {
        // Serve reads the queue on another thread, so both sides take this lock.
        lock (replies) replies.Enqueue((status, body));
        // Returning this lets calls chain, as in Reply(200, a).Reply(500, b).
        return this;
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                // GetContext throws once Dispose closes the listener, which ends the loop.
                return;
            }
            (int status, string body) reply;
            lock (replies)
            {
                Requests.Add((context.Request.RawUrl, context.Request.Headers));
                // The request is recorded first; with nothing queued, Dequeue throws and serving
                // stops.
                reply = replies.Dequeue();
            }
            var bytes = Encoding.UTF8.GetBytes(reply.body);
            context.Response.StatusCode = reply.status;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        listener.Close();
    }
}
