// Stands in for the Windows SendSignal.exe helper, which delivers Ctrl+Break to the console
// process whose id it is given. Here the process gets SIGINT, the signal Ctrl+C/Ctrl+Break
// sends on this system (the player quits on it); like a console control event, it goes to the
// whole process group when the process leads one (the player's helper processes quit with it).
using System;
using System.Runtime.InteropServices;

namespace SendSignal
{
	static class Program
	{
		const int SIGINT = 2;

		[DllImport("libc", SetLastError = true)]
		static extern int kill(int pid, int sig);

		[DllImport("libc", SetLastError = true)]
		static extern int getpgid(int pid);

		static int Main(string[] args)
		{
			if (args.Length != 1 || !int.TryParse(args[0], out var pid))
			{
				Console.Error.WriteLine("Usage: SendSignal <pid>");
				return 1;
			}
			if (kill(getpgid(pid) == pid ? -pid : pid, SIGINT) != 0)
			{
				Console.Error.WriteLine($"Unable to signal process {pid}: errno {Marshal.GetLastWin32Error()}");
				return 1;
			}
			return 0;
		}
	}
}
