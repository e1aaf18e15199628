using System;
using System.Windows.Forms;
using WindowsControlLibrary1;

namespace SASpresetExample
{
	/// <summary>
	/// Shows one SASpreset with the defaults of the device type given as the first argument (0 or 1,
	/// default 0) and prints the preset as the control reports it when the window closes.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			int devType = args.Length > 0 ? int.Parse(args[0]) : 0;
			SASpreset preset = new SASpreset();
			Form form = new Form();
			form.Text = "SASpreset example";
			form.AutoSize = true;
			form.Controls.Add(preset);
			// The control applies the type 1 defaults when it loads, so the type is given once it shows.
			form.Shown += (s, e) => preset.updateInterfaceDevice(devType, "");
			form.FormClosing += (s, e) =>
			{
				Console.WriteLine("profileAction=" + preset.profileAction);
				Console.WriteLine("oggProfileSelectedIndex=" + preset.oggProfileSelectedIndex);
				Console.WriteLine("profileNameText=" + preset.profileNameText);
				Console.WriteLine("autoRecordCheck=" + preset.autoRecordCheck);
				Console.WriteLine("streamingMode=" + preset.streamingMode);
				Console.WriteLine("transportLayer=" + preset.transportLayer);
				Console.WriteLine("targetIpText=" + preset.targetIpText);
				Console.WriteLine("audioPort=" + preset.audioPort);
				Console.WriteLine("iceMountpoint=" + preset.iceMountpoint);
				Console.WriteLine("icePassword=" + preset.icePassword);
				Console.WriteLine("stationName=" + preset.stationName);
				Console.WriteLine("stationDescription=" + preset.stationDescription);
				Console.WriteLine("stationGenre=" + preset.stationGenre);
			};
			Application.Run(form);
		}
	}
}
