using System;
using System.IO;
using System.Xml;

namespace SPIController
{
    /// <summary>
    /// The exec form of the SPI program: it takes the start-up file from the command line and
    /// starts the SPISupport controller on it.
    /// </summary>
    public class cSPIExec : SPIBase.cSPIExecBase
    {
        public SPIBase.cCtrlrBase Controller
        {
            get { return dBC; }
        }

        public override void LoadMembers()
        {
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                dSPICfgFilename = args[1];
            }
            ReadTCPAddr();

            dBC = new SPISupport.cCtrlr();
            dBC.EWB = this;
            dBC.LoadMembers(dSPICfgFilename);
        }

        /// <summary>
        /// The script server's port: the TCPAddr element of the start-up file, which SaveSPICfg
        /// writes there. The default stays when the file or the element is missing.
        /// </summary>
        private void ReadTCPAddr()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(dSPICfgFilename);
                XmlElement elem = doc.SelectSingleNode("//TCPAddr") as XmlElement;
                if (elem != null && elem.Attributes.Count > 0)
                {
                    TCPAddr = Convert.ToInt32(elem.Attributes[0].Value);
                }
            }
            catch (IOException)
            {
            }
            catch (XmlException)
            {
            }
        }
    }
}
