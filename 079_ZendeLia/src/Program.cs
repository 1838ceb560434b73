/*
 * Enforces one instance per assembly name. A later launch forwards its first argument to the
 * earlier instance started by the same user through a window message, then exits. The first launch
 * sets up exception handling and skins and runs the main form with all arguments.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ZendeLia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // ⚠️ 중복 실행 방지 (단일 인스턴스 체크)
            bool isCreated;
            // The mutex name is the assembly's full name, and isCreated is false when another
            // process already holds it.
            Mutex mutex = new Mutex(true, Assembly.GetExecutingAssembly().FullName, out isCreated);
            if (!isCreated)
            {
                Process current = Process.GetCurrentProcess();   
                // 이미 실행 중인 프로세스를 열거
                foreach (Process element in Process.GetProcessesByName(current.ProcessName))
                {
                    // 이미 실행 중인 프로세스 중 현재 실행 프로세스는 제외
                    if (!element.Id.Equals(current.Id))
                    {
                        // 같은 사용자가 실행한 프로세스인지 확인
                        string exeLocation = ProcessEx.GetProcessOwner(element);
                        // Only a process whose owner matches the current domain user receives the
                        // argument, and the loop stops after the first such process.
                        if (exeLocation != null && exeLocation.Equals(ZendeLia.ZendeLiaLicense.DomainUserName, StringComparison.OrdinalIgnoreCase))
                        {
                            try
                            {
                                NativeMethods.COPYDATASTRUCT copyData = new NativeMethods.COPYDATASTRUCT();
                                // The byte count covers the UTF-16 characters plus a terminator;
                                // for example, "abc" gives (3+1)*2 = 8 bytes.
                                copyData.cbData = (args[0].Length + 1) * 2;
                                // Flag 0x40 zero-fills the block, so the two bytes left after the
                                // copied characters serve as the terminator.
                                copyData.lpData = NativeMethods.LocalAlloc(0x40, copyData.cbData);
                                Marshal.Copy(args[0].ToCharArray(), 0, copyData.lpData, args[0].Length);
                                copyData.dwData = new IntPtr(1);

                                // 0x4a is WM_COPYDATA. With no arguments, args[0] throws and the
                                // empty catch swallows it.
                                NativeMethods.SendMessage(element.MainWindowHandle, 0x4a, IntPtr.Zero, ref copyData);
                            }
                            catch
                            {
                            }
                            break;
                        }
                    }
                }

                return;
            }

            // Unhandled Exception 핸들러 등록
            new UnhandledExceptionManager();

            Application.EnableVisualStyles();
            try
            {
                Application.SetCompatibleTextRenderingDefault(false);
            }
            catch (InvalidOperationException)
            { }
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.Skins.SkinManager.EnableMdiFormSkins();

			try
			{
                Application.Run(new frmEDV(args));
            }
            catch (ObjectDisposedException)
            { }

            // Keeps the mutex reachable until the form closes, so the single-instance check holds
            // for the whole run.
            GC.KeepAlive(mutex);
        }
    }
}
