/*
 * Starts the library server on a port the OS picks, with data from the ServerData folder beside
 * the test binaries. It exposes the resulting loopback address and a set of login properties for a
 * user, and Dispose stops the server.
 */
using System;
using System.IO;
using System.Net;
using ServerStandIn;

namespace Tests.Server
{
    // Starts the server stand-in on a free loopback port with a fresh store from its seed data.
    public sealed class ServerFixture : IDisposable
    {
        public readonly LibraryServer Server = new LibraryServer();

        public ServerFixture()
        {
            // typeof loads the client adapter's assembly before any client call, and KeepAlive
            // keeps the reference in use.
            GC.KeepAlive(typeof(com.selrorex.library.client.LibraryAPISOAPAdapter));
            // Port 0 lets the OS choose, so Host reads Server.Port only after Start.
            Server.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData"));
        }

        public string Host { get { return "127.0.0.1:" + Server.Port; } }
        public string AuthUrl { get { return "http://" + Host; } }

        public java.util.Properties Login(string user)
        {
            java.util.Properties props = new java.util.Properties();
            props.put("authurl", AuthUrl);
            props.put("userid", user);
            // The password equals the user id; LoginTests changes it to test a rejected login.
            props.put("password", user);
            props.put("libraryname", "Demo Library");
            props.put("authenticator", "com.selrorex.authentication.ActiveDirectoryAuthenticator");
            return props;
        }

        public void Dispose() { Server.Stop(); }
    }
}
