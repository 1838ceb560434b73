// Stand-in for System.Speech (System.Speech.Synthesis: SpeechSynthesizer, PromptBuilder, PromptStyle and their enums),
// which Mono does not have: a PromptBuilder writes SSML, and SpeechSynthesizer speaks it through Debian's espeak-ng
// (`espeak-ng -m --stdin`, queued, one utterance after the other) when espeak-ng is on the PATH; without it there are
// no installed voices and speaking does nothing. Only the members this project calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Threading;

namespace System.Speech.Synthesis
{
    public enum VoiceGender
    {
        Male = 1,
        Female = 2
    }

    public enum PromptRate
    {
        NotSet = 0,
        ExtraFast = 1,
        Fast = 2,
        Medium = 3,
        Slow = 4,
        ExtraSlow = 5
    }

    public enum PromptVolume
    {
        Default
    }

    public enum PromptEmphasis
    {
        Moderate
    }

    public enum PromptBreak
    {
        Small
    }

    public enum SayAs
    {
        SpellOut,
        NumberCardinal,
        Date,
        Text
    }

    public class PromptStyle
    {
        public PromptEmphasis Emphasis { get; set; }

        public PromptRate Rate { get; set; }

        public PromptVolume Volume { get; set; }
    }

    public class VoiceInfo
    {
        internal VoiceInfo(VoiceGender gender)
        {
            Gender = gender;
        }

        public VoiceGender Gender { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo info)
        {
            VoiceInfo = info;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    /// <summary>Builds the prompt as SSML, the markup espeak-ng reads with -m.</summary>
    public class PromptBuilder
    {
        private readonly CultureInfo _culture;
        private readonly StringBuilder _ssml = new StringBuilder();
        private readonly Stack<string> _open = new Stack<string>();
        private int _content;

        public PromptBuilder(CultureInfo culture)
        {
            _culture = culture ?? CultureInfo.CurrentUICulture;
        }

        /// <summary>True while nothing to say (text or break) has been appended.</summary>
        public bool IsEmpty
        {
            get { return _content == 0; }
        }

        public void AppendText(string textToSpeak)
        {
            _ssml.Append(SecurityElement.Escape(textToSpeak)).Append(' ');
            _content++;
        }

        public void AppendTextWithHint(string textToSpeak, SayAs sayAs)
        {
            if (sayAs == SayAs.SpellOut)
            {
                _ssml.Append("<say-as interpret-as=\"characters\">").Append(SecurityElement.Escape(textToSpeak)).Append("</say-as> ");
                _content++;
            }
            else
                AppendText(textToSpeak);
        }

        public void AppendBreak()
        {
            _ssml.Append("<break strength=\"medium\"/>");
            _content++;
        }

        public void AppendBreak(PromptBreak strength)
        {
            _ssml.Append("<break strength=\"weak\"/>");
            _content++;
        }

        public void StartStyle(PromptStyle style)
        {
            string[] rates = { null, "x-fast", "fast", "medium", "slow", "x-slow" };
            string rate = (int)style.Rate > 0 && (int)style.Rate < rates.Length ? " rate=\"" + rates[(int)style.Rate] + "\"" : "";
            _ssml.Append("<prosody volume=\"default\"").Append(rate).Append("><emphasis level=\"moderate\">");
            _open.Push("</emphasis></prosody>");
        }

        public void EndStyle()
        {
            _ssml.Append(_open.Pop());
        }

        public void StartVoice(VoiceGender gender)
        {
            _ssml.Append("<voice gender=\"").Append(gender == VoiceGender.Female ? "female" : "male").Append("\">");
            _open.Push("</voice>");
        }

        public void EndVoice()
        {
            _ssml.Append(_open.Pop());
        }

        public void ClearContent()
        {
            _ssml.Length = 0;
            _open.Clear();
            _content = 0;
        }

        internal string ToSsml(string voiceGender)
        {
            StringBuilder body = new StringBuilder(_ssml.ToString());
            foreach (string close in _open)
                body.Append(close);
            string inner = voiceGender != null ? "<voice gender=\"" + voiceGender + "\">" + body + "</voice>" : body.ToString();
            return "<speak version=\"1.0\" xml:lang=\"" + _culture.Name + "\">" + inner + "</speak>";
        }
    }

    public sealed class SpeechSynthesizer : IDisposable
    {
        private static readonly string Espeak = FindEspeak();
        private readonly object _lock = new object();
        private readonly Queue<string> _queue = new Queue<string>();
        private Process _current;
        private bool _running;
        private string _gender;

        private static string FindEspeak()
        {
            foreach (string dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
            {
                string path = Path.Combine(dir.Length > 0 ? dir : ".", "espeak-ng");
                if (File.Exists(path))
                    return path;
            }
            return null;
        }

        /// <summary>The voices espeak-ng offers (its voice variants, each male or female); none without espeak-ng.</summary>
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            List<InstalledVoice> voices = new List<InstalledVoice>();
            if (Espeak != null)
            {
                ProcessStartInfo psi = new ProcessStartInfo(Espeak, "--voices=variant") { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
                using (Process p = Process.Start(psi))
                {
                    string line;
                    while ((line = p.StandardOutput.ReadLine()) != null)
                    {
                        string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                        if (f.Length > 3 && f[2].EndsWith("/F"))
                            voices.Add(new InstalledVoice(new VoiceInfo(VoiceGender.Female)));
                        else if (f.Length > 3 && f[2].EndsWith("/M"))
                            voices.Add(new InstalledVoice(new VoiceInfo(VoiceGender.Male)));
                    }
                    p.WaitForExit();
                }
            }
            return voices.AsReadOnly();
        }

        public void SelectVoiceByHints(VoiceGender gender)
        {
            _gender = gender == VoiceGender.Female ? "female" : "male";
        }

        /// <summary>espeak-ng plays to the default audio device, so there is nothing to switch.</summary>
        public void SetOutputToDefaultAudioDevice()
        {
        }

        public void SpeakAsync(string textToSpeak)
        {
            PromptBuilder prompt = new PromptBuilder(CultureInfo.CurrentUICulture);
            prompt.AppendText(textToSpeak);
            SpeakAsync(prompt);
        }

        public void SpeakAsync(PromptBuilder promptBuilder)
        {
            if (Espeak == null)
                return;
            lock (_lock)
            {
                _queue.Enqueue(promptBuilder.ToSsml(_gender));
                if (!_running)
                {
                    _running = true;
                    ThreadPool.QueueUserWorkItem(_ => Run());
                }
            }
        }

        private void Run()
        {
            while (true)
            {
                Process p;
                string ssml;
                lock (_lock)
                {
                    if (_queue.Count == 0)
                    {
                        _running = false;
                        return;
                    }
                    ssml = _queue.Dequeue();
                    p = Process.Start(new ProcessStartInfo(Espeak, "-m --stdin") { UseShellExecute = false, RedirectStandardInput = true, CreateNoWindow = true });
                    _current = p;
                }
                try
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(ssml);
                    p.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                    p.StandardInput.Close();
                    p.WaitForExit();
                }
                catch (IOException)
                {
                    // Cancelled: the process was killed while it was being fed.
                }
                finally
                {
                    lock (_lock)
                        _current = null;
                    p.Dispose();
                }
            }
        }

        public void SpeakAsyncCancelAll()
        {
            lock (_lock)
            {
                _queue.Clear();
                if (_current != null)
                {
                    try
                    {
                        _current.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                        // Already finished.
                    }
                }
            }
        }

        public void Dispose()
        {
            SpeakAsyncCancelAll();
        }
    }
}
