/*
 * Runs the EpisodeRenamer6 form as the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace EpisodeRenamer6
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new EpisodeRenamer6());
		}
	}
}
