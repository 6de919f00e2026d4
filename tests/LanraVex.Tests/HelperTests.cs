/*
 * Two end-to-end tests. The first runs a Listener and a Sender over loopback TCP and checks that a
 * nested reply comes back intact; it then uses a bare socket server that answers with an object
 * other than MessageData and expects Sender to return null. The second runs the updater executable
 * against a temporary folder holding update.zip and checks that a file is replaced.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using SelmeviaHelpers.SocketStuff;
using Xunit;

namespace LanraVex.Tests
{
    public class HelperTests
    {
        [Fact]
        public void SenderGetsTheListenersResponseAndTheBinderRefusesOtherTypes()
        {
            var Server = new Listener();
            // The handler echoes the request's Message and adds one sub-message, so the asserts
            // can check that the nested date and byte array fields survive the round trip.
            Server.GotData += (Data, e) => Server.ResponseData = new MessageData { MessageType = "Echo", Message = ((MessageData)Data).Message,
                SubMessages = new List<MessageData> { new MessageData { MessageDate = new DateTime(2026, 1, 2), FileData = new byte[] { 7 } } } };
            // As a background thread it leaves the test thread free to send and does not keep the
            // test process alive.
            new Thread(() => Server.ListenForMessage(18461)) { IsBackground = true }.Start();

            MessageData Reply = null;
            // Assigning inside the lambda keeps the reply from the successful call for the asserts
            // below.
            Assert.True(RunningApp.WaitFor(() => (Reply = new Sender().SendMessage("127.0.0.1", 18461, new MessageData { MessageType = "Ping", Message = "hello" })) != null));
            Assert.Equal("Echo", Reply.MessageType);
            Assert.Equal("hello", Reply.Message);
            Assert.Equal(new DateTime(2026, 1, 2), Reply.SubMessages[0].MessageDate);
            Assert.Equal(new byte[] { 7 }, Reply.SubMessages[0].FileData);

            Server.StopListen();

            // This server uses a different port from the Listener's. It reads the request, then
            // writes a Version instead of a MessageData.
            var Answerer = new TcpListener(IPAddress.Loopback, 18462);
            Answerer.Start();
            new Thread(() =>
            {
                using (TcpClient Client = Answerer.AcceptTcpClient())
                {
                    new BinaryFormatter().Deserialize(Client.GetStream());
                    new BinaryFormatter().Serialize(Client.GetStream(), new Version(1, 2));
                }
            }).Start();
            Assert.Null(new Sender().SendMessage("127.0.0.1", 18462, new MessageData { MessageType = "Ping" }));
            Answerer.Stop();
        }

        [Fact]
        public void UpdaterUnpacksUpdateZipOverItsFolder()
        {
            string Root = Path.Combine(Path.GetTempPath(), "LanraVexUpdate" + Guid.NewGuid().ToString("N"));
            string Folder = Directory.CreateDirectory(Path.Combine(Root, "app")).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanraVexUpdater.exe"), Path.Combine(Folder, "LanraVexUpdater.exe"));
            File.WriteAllText(Path.Combine(Folder, "readme.txt"), "old");
            using (ZipArchive Update = ZipFile.Open(Path.Combine(Root, "update.zip"), ZipArchiveMode.Create))
            using (var Writer = new StreamWriter(Update.CreateEntry("readme.txt").Open()))
                Writer.Write("new");

            var Start = new ProcessStartInfo(Path.Combine(Folder, "LanraVexUpdater.exe")) { UseShellExecute = false, RedirectStandardError = true };
            // On Unix, Path.GetTempPath reads TMPDIR, so the updater sees Root, which holds
            // update.zip, as its temp folder.
            Start.EnvironmentVariables["TMPDIR"] = Root;
            Process.Start(Start).WaitForExit(20000);
            Assert.Equal("new", File.ReadAllText(Path.Combine(Folder, "readme.txt")));
            Directory.Delete(Root, true);
        }
    }
}
