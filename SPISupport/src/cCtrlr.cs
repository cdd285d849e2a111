/*
 * Sets up and starts the SPI controller application. The constructor creates the control,
 * configuration and file helpers, registers the control object with an XML script manager, and
 * hands the main window to the base class. LoadMembers then opens a loopback TCP script server on
 * that manager and turns on the optional visual config editor when its DLL is found. It then shows
 * the window, or closes it and EWB.
 */
using System;
using System.Windows.Forms;

using ADI.Scripting;

namespace SPISupport
{
	public class cCtrlr : SPIBase.cCtrlrBase
	{
		cMainWin dMW;
		cControl dControl;
		cCfg dCfg;
		cFiles dFiles;
		XMLScriptManager dXMLSM;
		TcpScriptServer dTCPServer;

		public cCtrlr() : base()
		{
			dControl = new cControl(this);
			dCfg = new cCfg(this);
			dFiles = new cFiles(this);

			dXMLSM = new XMLScriptManager("SPIController",
					"This is a SPIController server application.",
					System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
			// Only dControl is registered, so scripts reach the application through that object.
			dXMLSM.Config.AddObject(dControl);

			dMW = new cMainWin(this);
			dMWForm = dMW;
		}

		public cMainWin MW
		{
			get { return dMW; }
			set { dMW = value; }
		}

		public cControl Control
		{
			get { return dControl; }
		}

		public cFiles Files
		{
			get { return dFiles; }
		}

		public cCfg Cfg
		{
			get { return dCfg; }
		}

		public TcpScriptServer TCPServer
		{
			get { return dTCPServer; }
		}

		public override void LoadMembers(string spicfgfilename)
		{
			dTCPServer = new TcpScriptServer("127.0.0.1", EWB.TCPAddr, dXMLSM);

			if (dFiles.FileExists("VisualCfgEd.dll"))
			{
				dCfg.VisualCfgEdIsAvailable = true;
				VisualCfgEdReflection.CreateInstance();
				dControl.InitializeReflectionEnums();
			}
			dMW.Init(spicfgfilename);
			// dContinueLoading is read after dMW.Init, so the window's initialization decides
			// whether the application stays open.
			if (dContinueLoading)
			{
				dMW.Activate();
				dMW.Show();
			}
			else
			{
				dMW.Close();
				EWB.Close();
			}
		}

		public void InstantiateTCPServer()
		{
			// Replaces any earlier server with one on the same loopback address, port source and
			// script manager.
			dTCPServer = null;
			dTCPServer = new TcpScriptServer("127.0.0.1",
				EWB.TCPAddr, dXMLSM);
		}

		public void LoadVisualCfgEd()
		{
			// Because of this null check, repeated calls create the editor controller only once.
			if (dCfg.VisualCfgEdCtrlr == null)
			{
				object tCtrlr = Activator.CreateInstance(VisualCfgEdReflection.Instance.VisualCfgEdAssembly.GetType("VisualCfgEd.cCtrlr"));

				if (tCtrlr != null)
				{
					dCfg.VisualCfgEdCtrlr = tCtrlr;
				}

				VisualCfgEdReflection.Instance.InvokeVisualCfgEdCtrlrMethod("GetOwner", new object[] { this });
			}
		}
	}
}
