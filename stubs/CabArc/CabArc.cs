// Stand-in for CabArc.exe, the Windows cabinet tool, which cannot be had here. It takes
// "N <archive> <folder>\*.*" and packs the folder's files into the archive in its working
// directory; the archive it writes is a zip file, not a real cabinet.
using System;
using System.IO;
using System.IO.Compression;

namespace CabArc
{
	class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 3 || args[0].ToUpper() != "N")
			{
				Console.Error.WriteLine("usage: CabArc N <archive> <folder>\\*.*");
				return 1;
			}
			string strPattern = args[2].Replace('\\', Path.DirectorySeparatorChar);
			string strFolder = Path.GetDirectoryName(strPattern);
			using (FileStream stream = File.Create(args[1]))
			using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create))
				foreach (string strFile in Directory.GetFiles(strFolder == "" ? "." : strFolder, Path.GetFileName(strPattern)))
					using (Stream entry = archive.CreateEntry(Path.GetFileName(strFile)).Open())
					using (FileStream input = File.OpenRead(strFile))
						input.CopyTo(entry);
			return 0;
		}
	}
}
