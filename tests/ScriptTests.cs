/*
 * Runs the program's script server and talks to it over TCP as a client would. Each request is one
 * line of XML naming an object, a method and typed arguments, and each answer is one Result line.
 */
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class ScriptTests
    {
        /// <summary>
        /// Sends one request line and waits for the answer, keeping the window's thread running.
        /// </summary>
        private static string Call(StreamWriter writer, StreamReader reader, string request)
        {
            writer.WriteLine(request);
            Task<string> answer = reader.ReadLineAsync();
            // Wait(10) gives up after 10 ms, and each pass pumps window messages; there is no time
            // limit, so the loop ends only when a line arrives.
            while (!answer.Wait(10))
            {
                Application.DoEvents();
            }
            return answer.Result;
        }

        [Fact]
        public void AScriptClientWritesAndReadsARegisterOverTcp()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                using (TcpClient client = new TcpClient("127.0.0.1", ctrlr.EWB.TCPAddr))
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    StreamWriter writer = new StreamWriter(client.GetStream());
                    // Without AutoFlush the request would stay in the writer's buffer, and Call
                    // would wait for an answer that never comes.
                    writer.AutoFlush = true;

                    // Byte[] arguments travel as hex, so 00 writes one zero byte to register 8.
                    Assert.Equal("<Result Status=\"OK\" Type=\"Void\" />", Call(writer, reader,
                        "<Call Object=\"Control\" Method=\"SPIWriteEnc\"><Arg Type=\"UInt64\">8</Arg><Arg Type=\"Byte[]\">00</Arg><Arg Type=\"Int32\">8</Arg><Arg Type=\"String\">pdwn</Arg></Call>"));
                    Assert.Equal("<Result Status=\"OK\" Type=\"Byte[]\">00</Result>", Call(writer, reader,
                        "<Call Object=\"Control\" Method=\"SPIRead\"><Arg Type=\"UInt64\">8</Arg><Arg Type=\"Int32\">8</Arg></Call>"));
                    // The control on that register follows.
                    Assert.False(((CheckBox)env.Ctrl(ctrlr, "PdwnChkBx")).Checked);

                    string error = Call(writer, reader, "<Call Object=\"Control\" Method=\"Nothing\" />");
                    Assert.StartsWith("<Result Status=\"Error\">", error);
                }
            }
        }
    }
}
