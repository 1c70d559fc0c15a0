using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its own scene as a scene file would, and reads the log the game writes.
public abstract class Scene
{
    protected readonly StringWriter log = new StringWriter();

    protected Scene()
    {
        Host.Clear();
        PlayerPrefs.DeleteAll();
        Console.SetOut(log);
    }

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static GameObject Hidden(string name)
    {
        var o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    // Loop time in frames of 0.05 s.
    protected static void Run(float seconds) => Host.Step(0.05f, (int)Math.Round(seconds / 0.05f));

    // Answers every GET on 127.0.0.1 with this status and body; returns its address.
    protected static string Serve(int status, string body)
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                var context = await listener.GetContextAsync();
                context.Response.StatusCode = status;
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.OutputStream.Write(bytes);
                context.Response.Close();
            }
        });
        return $"http://127.0.0.1:{port}/upd.txt";
    }
}
