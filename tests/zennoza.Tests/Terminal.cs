/*
 * Runs the built zennoza.dll under script, so that it has a pseudo-terminal, in a fresh temporary
 * folder that is optionally seeded with data files. A background thread appends all output to
 * screen. The tests consume that output through seen, which only moves forward. Expect and Keys
 * wait on text after seen and then advance it; Type sends keys and marks everything shown so far
 * as seen. Exit must come last before Dispose, which kills what is left and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace Проект
{
    /// <summary>
    /// Собранная программа в новой временной папке, запущенная в псевдотерминале (script из util-linux), как её запускают пользователи
    /// </summary>
    class Terminal : IDisposable
    {
        /// <summary>
        /// A separate folder per instance keeps each test's data files apart.
        /// </summary>
        readonly string folder = Directory.CreateTempSubdirectory("zennoza").FullName;
        readonly Process process;
        readonly StringBuilder screen = new StringBuilder();
        /// <summary>
        /// Offset into screen up to which output is already matched; each wait searches only after
        /// it.
        /// </summary>
        int seen;

        /// <summary>
        /// A null argument writes no file, so the program starts without it.
        /// </summary>
        public Terminal(string departments = null, string disciplines = null)
        {
            if (departments != null)
                File.WriteAllText(Path.Combine(folder, "departments.txt"), departments);
            if (disciplines != null)
                File.WriteAllText(Path.Combine(folder, "disciplines.txt"), disciplines);
            // -q silences script's own messages, -f flushes after each write, -e returns the
            // child's exit code for Exit to check, and /dev/null discards the typescript log.
            var start = new ProcessStartInfo("script", $"-qfec \"dotnet '{Path.Combine(AppContext.BaseDirectory, "zennoza.dll")}'\" /dev/null")
            {
                WorkingDirectory = folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardInputEncoding = new UTF8Encoding(false),
                StandardOutputEncoding = Encoding.UTF8,
            };
            // UTF-8 locale to match the stream encodings used for the Cyrillic text.
            start.Environment["LANG"] = "ru_RU.UTF-8";
            start.Environment["TERM"] = "xterm";
            process = Process.Start(start);
            // Background thread, so it cannot keep the test process alive; it stops when Read
            // returns 0 at end of stream.
            new Thread(() =>
            {
                var buffer = new char[4096];
                int n;
                while ((n = process.StandardOutput.Read(buffer, 0, buffer.Length)) > 0)
                    lock (screen) screen.Append(buffer, 0, n);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Polls every 50 ms for up to 30 s. found gets the unseen text and returns an end offset
        /// in it, or -1. For example, with seen 100 and a match ending at 5, seen becomes 105.
        /// </summary>
        void WaitUntil(Func<string, int> found, string what)
        {
            var deadline = DateTime.Now.AddSeconds(30);
            while (true)
            {
                string text;
                // The snapshot is taken under the lock that the reader thread also takes.
                lock (screen) text = screen.ToString();
                int end = found(text.Substring(seen));
                if (end >= 0)
                {
                    seen += end;
                    return;
                }
                if (DateTime.Now > deadline)
                    throw new TimeoutException($"Нет «{what}» на экране:\n{text.Substring(seen)}");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Ждёт текст на экране после уже увиденного
        /// </summary>
        public void Expect(string text) =>
            WaitUntil(s => s.IndexOf(text, StringComparison.Ordinal) is var i && i >= 0 ? i + text.Length : -1, text);

        /// <summary>
        /// Печатает клавиши, не дожидаясь приглашения
        /// </summary>
        public void Type(string keys)
        {
            // Output shown before these keys can no longer satisfy a later wait.
            lock (screen) seen = screen.Length;
            process.StandardInput.Write(keys);
            process.StandardInput.Flush();
        }

        /// <summary>
        /// Каждый ввод — после нового приглашения, которое кончается двоеточием
        /// </summary>
        public void Keys(params string[] inputs)
        {
            foreach (var input in inputs)
            {
                // A prompt is unseen text ending in ':' once trailing spaces are dropped; all of
                // that text is consumed.
                WaitUntil(s => s.TrimEnd(' ').EndsWith(':') ? s.Length : -1, "приглашение");
                Type(input);
            }
        }

        /// <summary>
        /// Выход из главного меню клавишей 5
        /// </summary>
        public void Exit()
        {
            Keys("5");
            // Waits up to 30 s for the process to end and requires exit code 0.
            Assert.True(process.WaitForExit(30000));
            Assert.Equal(0, process.ExitCode);
        }

        /// <summary>
        /// Returns null when the file does not exist.
        /// </summary>
        public string Read(string name) =>
            File.Exists(Path.Combine(folder, name)) ? File.ReadAllText(Path.Combine(folder, name)) : null;

        public void Dispose()
        {
            // Kill(true) also ends the dotnet child that script started.
            if (!process.HasExited)
                process.Kill(true);
            Directory.Delete(folder, true);
        }
    }
}
