/*
 * Starts and shuts down a Windows Forms video converter. Main lets only one copy run and stops
 * leftover ffenc and ffdec processes from this folder. It then sets up a log file and debug flag
 * and picks an x265 library by OS version. Settings, languages, skins and registration load on a
 * background thread while MainForm runs on the UI thread. When the form's message loop ends,
 * ExitHandle stops the codec processes again, saves settings, releases FuncDLL and deletes the
 * temp folder.
 */
namespace VideoConVerterApp
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;
	using DRM.Controls;
	using DRM.FaceManager;
	using DRM.MessagePro;
	using ProjectInfoManger;
    using VideoConVerterApp.Convercer;
    using VideoConVerterApp.Properties;

    internal static class Program
	{
		/// <summary>
		/// Runs after Application.Run returns. All steps share one try, so an exception in an
		/// earlier step, such as saving settings, skips every later one, including the temp folder
		/// removal, and is logged with the temp-file message.
		/// </summary>
		private static void ExitHandle()
		{
			try
			{
				ClearCodec();
				if (ConverterManager.IsConverting)
				{
					ConverterManager.FunctionIdens = 1;
				}
				ProjectInfoManager.SysSetInfo.SaveSteup();
				FuncDLL.Destory();
				//删除临时文件夹内容
				if (Directory.Exists(ProjectInfoManager.SysSetInfo.SysUserSetInfo.TempFileDir))
				{
					// The recursive delete removes the folder itself along with every file and
					// subfolder in it.
					Directory.Delete(ProjectInfoManager.SysSetInfo.SysUserSetInfo.TempFileDir, true);
				}
			}
			catch (Exception ex)
			{
				LogManager.WriteLineError("Failed to delete temp file, error:\n" + ex.Message);
			}
		}

		private static void ClearCodec()
		{
			// Processes are looked up by name without extension; KillEqualsProcess then narrows
			// them to the copies whose path is in Application.StartupPath.
			var pro_enc = Process.GetProcessesByName("ffenc");
			var pro_dec = Process.GetProcessesByName("ffdec");
			KillEqualsProcess(pro_enc, Application.StartupPath + @"\ffenc.exe");
			KillEqualsProcess(pro_dec, Application.StartupPath + @"\ffdec.exe");
		}

		/// <summary>
		/// Kills each process whose main module path equals fileName exactly; the comparison is
		/// ordinal and case-sensitive. A failed read or kill only shows a message, so startup goes
		/// on.
		/// </summary>
		private static void KillEqualsProcess(Process[] processes, string fileName)
		{
			foreach (var process in processes)
			{
				try
				{
					if (process.MainModule.FileName.Equals(fileName))
					{
						process.Kill();
					}
				}
				catch (Exception e)
				{
					MessageBox.Show("Please end the process of " + Path.GetFileName(fileName) + " in Task Manager, error:\n " + e.Message, "Message");
				}
			}
		}

		/// <summary>
		/// 程序入口
		/// </summary>
		[STAThread]
		private static void Main(string[] argv)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// 判断程序是否在运行
			if (CheckRuning())
			{
				MessageBox.Show("Program is running!");
				// The title passed on is the company name, a space and the product name, so only a
				// window whose title is exactly that string is found.
				ShowWindow(ProjectInfoManager.ReleaseInfo.CompanyName + " " + ProjectInfoManager.ReleaseInfo.ProductName);
				return;
			}
			// Stops ffenc/ffdec copies left behind by an earlier run of this install, once no
			// other copy of the program runs. Copies from other folders are left running because
			// only matching paths are killed.
			ClearCodec();
			try
			{
				// Personal is the user's Documents folder, so the log goes to Documents\Log
				// Files\VideoConverter_UI.log and is emptied at each start.
				string logDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Log Files";
				if (!Directory.Exists(logDir))
				{
					Directory.CreateDirectory(logDir);
				}
				string logFile = logDir + "\\VideoConverter_UI.log";
				LogManager.SetLogFile(logFile);
				LogManager.ClearLog();

				var ps = ArgvManager.GetParameters(argv);
				if (ps != null && ps.Count > 0)
				{
					foreach (var key in ps.Keys)
					{
						// Keys are trimmed and lowercased, so " Debug " also turns on debug
						// logging; any other key is ignored.
						switch (key.Trim().ToLower())
						{
							case "debug":
								LogManager.IsDebug = true;
								break;
						}
					}
				}
			}
			catch (Exception e)
			{
				// A failure in log or argument setup only shows a message, and startup goes on.
				MessageBox.Show(e.Message);
			}

			try
			{
				int osMajorVersion = Environment.OSVersion.Version.Major;
				// A major version below 6 means a Windows older than Vista, such as XP at 5.x. The
				// matching variant is copied over libx265.dll, replacing any existing file. If the
				// variant is absent, libx265.dll is left as it is.
				if (osMajorVersion < 6)
				{
					if (File.Exists(Application.StartupPath + @"\libx265_xp.dll"))
					{
						File.Copy(Application.StartupPath + @"\libx265_xp.dll", Application.StartupPath + @"\libx265.dll", true);
					}
				}
				else
				{
					if (File.Exists(Application.StartupPath + @"\libx265_7.dll"))
					{
						File.Copy(Application.StartupPath + @"\libx265_7.dll", Application.StartupPath + @"\libx265.dll", true);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Configure file failed, please reinstall the program. Error :" + ex.Message, "Information");
				// Unlike the log setup, a failed copy ends the program before any form is shown.
				return;
			}

			// 初始化信息
			var initThread = new Thread(delegate()
				{
					// This block runs alongside the creation of MainForm. LoadSucess becomes true
					// only after every step before it finishes without an exception.
					try
					{
						ProjectInfoManager.SysSetInfo.LoadSysSetInfo();
						var resources = new System.ComponentModel.ComponentResourceManager(typeof (MainForm));
						FormStyleFunc.Icon = Resources.VideoConverter;

						FaceOption.LoadLanguages(Application.StartupPath + @"\lang");
						FaceOption.LoadSkins(Application.StartupPath + @"\skins");
						FaceOption.SetInfo("default", "en_us");
						FaceOption.Icon = Resources.VideoConverter;

						// 检查OS版本
						var os = Environment.OSVersion;
						var version = os.Version;
						// 检查注册信息是否正确
						var f = ProjectInfoManager.RegistInfo.CheckRegister(null, null);
						// A value of -1 after the registration check ends the program with an
						// error message.
						if (ProjectInfoManager.SysSetInfo.SysUserSetInfo.IsRegist == -1)
						{
							MessageBox.Show("System has been broken!", "Error");
							Application.Exit();
						}
						ProjectInfoManager.SysSetInfo.LoadSucess = true;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Failed to in Initialization, error:\n" + ex.Message, "Error");
						Application.Exit();
					}
				});
			initThread.Start();

			// Application.Run blocks until the main form closes; only then does ExitHandle run.
			var mainForm = new MainForm();
			Application.Run(mainForm);
			ExitHandle();
		}

		#region Nested type: MINMAXINFO

		/// <summary>
		/// Matches the Win32 MINMAXINFO layout of five POINTs, each two 32-bit ints, for 40 bytes
		/// in all. With only int fields, Pack = 1 leaves that layout unchanged.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct MINMAXINFO
		{
			public POINT ptReserved;
			public POINT ptMaxSize;
			public POINT ptMaxPosition;
			public POINT ptMinTrackSize;
			public POINT ptMaxTrackSize;
		}

		#endregion

		#region Nested type: POINT

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct POINT
		{
			public int x;

			public int y;
		}

		#endregion

		#region public

		/// <summary>
		/// 判断程序是否在运行
		/// </summary>
		/// <returns></returns>
		public static bool CheckRuning()
		{
			// Every ffmetadata process is killed, whatever its path, before the duplicate check.
			// This happens even when the method then returns true.
			Process[] currentPros = Process.GetProcessesByName("ffmetadata");
			if (currentPros != null)
			{
				foreach (var currentPro in currentPros)
				{
					try
					{
						currentPro.Kill();
					}
					catch (Exception ex)
					{
						LogManager.WriteLineError("Failed to kill ffmetadata.exe. " + ex.Message);
					}
				}
			}
			// Matching by process name alone means any other process sharing this executable's
			// name counts as a running copy.
			currentPros = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
			if (currentPros != null)
			{
				foreach (Process currentPro in currentPros)
				{
					if (currentPro.Id != Process.GetCurrentProcess().Id)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 显示程序
		/// </summary>
		public static void ShowWindow(string name)
		{
			try
			{
				var Handle = FuncDLL.FindWindow(@"", name);
				// If no window has that title, nothing happens.
				if (Handle != IntPtr.Zero)
				{
					FuncDLL.ShowWindow(Handle, 1); // 还原窗口
				}
			}
			catch (Exception ex)
			{
				LogManager.WriteLineError("Failed to show window, error:" + ex.Message + ".");
			}
		}

		#endregion
	}
}
