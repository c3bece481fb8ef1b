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
			string strMask = Path.GetFileName(strPattern);
			// Mono splits a started program's command line as a Unix shell does, so a lone backslash
			// is lost: "ZMLogs\*.*" arrives as "ZMLogs*.*". The folder is the part before the wildcard.
			int p = strPattern.IndexOfAny(new char[] { '*', '?' });
			if (strFolder == "" && p > 0 && Directory.Exists(strPattern.Substring(0, p)))
			{
				strFolder = strPattern.Substring(0, p);
				strMask = strPattern.Substring(p);
			}
			using (FileStream stream = File.Create(args[1]))
			using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create))
				foreach (string strFile in Directory.GetFiles(strFolder == "" ? "." : strFolder, strMask))
					using (Stream entry = archive.CreateEntry(Path.GetFileName(strFile)).Open())
					using (FileStream input = File.OpenRead(strFile))
						input.CopyTo(entry);
			return 0;
		}
	}
}
