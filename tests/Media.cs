/*
 * Builds sample media with ffmpeg in one shared temp folder and reads facts back with ffprobe.
 * Clip, Tone and Long each go through Make, which encodes a file only when it is not already
 * there, so the first access pays for encoding and later ones reuse it. Text rewrites a non-media
 * file on every access. Probe and Duration both rely on Run, which starts the tool, returns its
 * stdout and discards its stderr.
 */
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace VideoConVerterApp.Tests
{
    /// <summary>Sample files made with ffmpeg, and what ffprobe says of a file.</summary>
    internal static class Media
    {
        /// <summary>
        /// Lives outside any one test's output folder, so files in it outlive a run and Make reuses
        /// them.
        /// </summary>
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "videoconverter-test-media");

        public static string Clip { get { return Make("clip.mp4", "-f lavfi -i testsrc=duration=5:size=320x240:rate=25 -f lavfi -i sine=duration=5 -shortest -c:v libx264 -c:a aac"); } }
        public static string Tone { get { return Make("tone.mp3", "-f lavfi -i sine=frequency=440:duration=4 -c:a libmp3lame"); } }
        public static string Long { get { return Make("long.mp4", "-f lavfi -i testsrc=duration=180:size=160x120:rate=10 -f lavfi -i sine=duration=180 -shortest -c:v libx264 -preset ultrafast -c:a aac"); } }

        public static string Text
        {
            get
            {
                string file = Path.Combine(Dir, "notes.txt");
                Directory.CreateDirectory(Dir);
                File.WriteAllText(file, "not a media file");
                return file;
            }
        }

        private static string Make(string name, string args)
        {
            string file = Path.Combine(Dir, name);
            // Only existence is checked, so a file left from an earlier run is reused whatever
            // args now say.
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Dir);
                Run("ffmpeg", "-v error -y " + args + " \"" + file + "\"");
            }
            return file;
        }

        /// <summary>ffprobe's value of one entry, e.g. Probe(f, "stream=codec_name", "v:0").</summary>
        public static string Probe(string file, string entry, string stream = null)
        {
            // nw=1:nk=1 prints bare values, one per line, and Trim drops the trailing newline; for
            // example, width,height on the converted clip comes back as "240\n160".
            return Run("ffprobe", "-v error " + (stream == null ? "" : "-select_streams " + stream + " ") + "-show_entries " + entry + " -of default=nw=1:nk=1 \"" + file + "\"").Trim();
        }

        public static double Duration(string file)
        {
            return double.Parse(Probe(file, "format=duration"), CultureInfo.InvariantCulture);
        }

        public static string Run(string program, string args)
        {
            var info = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
