// Replacement for the scripting library, which can't be had. From its constructor it listens on
// ip:port on a background thread for as long as the process lives; each client sends requests one
// line each and gets one answer line for each from the script manager. When the port is taken,
// by another program or an earlier server of this one, this server stays silent and the one that
// holds the port keeps answering.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ADI.Scripting
{
    public class TcpScriptServer
    {
        private XMLScriptManager dManager;
        private TcpListener dListener;

        public TcpScriptServer(string ipAddress, int port, XMLScriptManager manager)
        {
            dManager = manager;
            try
            {
                dListener = new TcpListener(IPAddress.Parse(ipAddress), port);
                dListener.Start();
            }
            catch (SocketException e)
            {
                Console.WriteLine("The script server can't listen on {0}:{1}: {2}", ipAddress, port, e.Message);
                dListener = null;
                return;
            }
            Thread t = new Thread(_Listen);
            t.IsBackground = true;
            t.Start();
        }

        private void _Listen()
        {
            while (true)
            {
                TcpClient client = dListener.AcceptTcpClient();
                Thread t = new Thread(_Serve);
                t.IsBackground = true;
                t.Start(client);
            }
        }

        private void _Serve(object state)
        {
            using (TcpClient client = (TcpClient)state)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream);
                    StreamWriter writer = new StreamWriter(stream);
                    writer.AutoFlush = true;
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Trim().Length > 0)
                            writer.WriteLine(dManager.Execute(line));
                    }
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
