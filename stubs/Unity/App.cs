// Stand-in for Unity's UnityEngine.Application, SystemInfo, Screen, PlayerPrefs and GUIUtility (the engine is not here);
// only what the project calls. Values come from what .NET tells of this machine; PlayerPrefs live in a text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, LinuxPlayer = 13 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum ApplicationInstallMode { Unknown, Store, DeveloperBuild, Adhoc, Enterprise, Editor }
    public enum ApplicationSandboxType { Unknown, NotSandboxed, Sandboxed, SandboxBroken }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
    public enum DeviceType { Unknown, Handheld, Console, Desktop }
    public enum OperatingSystemFamily { Other, MacOSX, Windows, Linux }
    public enum BatteryStatus { Unknown, Charging, Discharging, NotCharging, Full }
    public enum SystemLanguage { English = 10, Unknown = 42 }

    public static class Application
    {
        static string dataFolder = Path.Combine(Path.GetTempPath(), "Jalvevan");

        // The host may set it (example/ --data); created on first use.
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataFolder); return dataFolder; }
            set { dataFolder = value; }
        }
        public static string temporaryCachePath { get { return Path.GetTempPath(); } }
        public static string dataPath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        public static string absoluteURL { get { return ""; } }
        public static string version = "1.0";
        public static string productName = "Jalvevan";
        public static string companyName = "Jalvevan";
        public static string identifier = "com.jalvevan.desktop";
        /// <summary>
        /// Unlike Unity, which returns the running engine's version, this stub always returns a
        /// fixed text.
        /// </summary>
        public static string unityVersion { get { return "stand-in"; } }
        public static string buildGUID { get { return ""; } }
        public static string cloudProjectId { get { return ""; } }
        public static string installerName { get { return ""; } }
        public static bool genuine { get { return true; } }
        public static bool genuineCheckAvailable { get { return false; } }
        /// <summary>
        /// Unity's isFocused is read-only and follows the window's focus; here it is a writable
        /// field that stays true unless code sets it.
        /// </summary>
        public static bool isFocused = true;
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static bool isConsolePlatform { get { return false; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool runInBackground = true;
        /// <summary>
        /// Unity's default here is -1, meaning the platform's default rate; this stub starts at 30,
        /// and nothing in it limits any frame rate.
        /// </summary>
        public static int targetFrameRate = 30;
        public static int streamedBytes { get { return 0; } }
        public static ApplicationInstallMode installMode { get { return ApplicationInstallMode.Unknown; } }
        public static ApplicationSandboxType sandboxType { get { return ApplicationSandboxType.NotSandboxed; } }
        public static ThreadPriority backgroundLoadingPriority = ThreadPriority.BelowNormal;
        public static SystemLanguage systemLanguage
        {
            // Unity maps many system languages; this stub yields English for an English UI culture
            // and Unknown for every other language.
            get { return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "en" ? SystemLanguage.English : SystemLanguage.Unknown; }
        }

        public static RuntimePlatform platform
        {
            get
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) return RuntimePlatform.WindowsPlayer;
                return Directory.Exists("/System/Library/CoreServices") ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        public static NetworkReachability internetReachability
        {
            get
            {
                try
                {
                    // Any non-loopback interface that is up counts as LAN, so carrier data is
                    // never reported, and an exception also reports LAN.
                    return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                }
                catch (Exception) { return NetworkReachability.ReachableViaLocalAreaNetwork; }
            }
        }

        /// <summary>
        /// Unlike Unity, this opens no browser; it only prints the URL.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("[OpenURL] " + url); }
    }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " 64bit" : ""); } }
        public static OperatingSystemFamily operatingSystemFamily
        {
            get
            {
                switch (Application.platform)
                {
                    case RuntimePlatform.WindowsPlayer: return OperatingSystemFamily.Windows;
                    case RuntimePlatform.OSXPlayer: return OperatingSystemFamily.MacOSX;
                    default: return OperatingSystemFamily.Linux;
                }
            }
        }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceModel
        {
            get
            {
                string product = Read("/sys/class/dmi/id/product_name"), vendor = Read("/sys/class/dmi/id/sys_vendor");
                return product == null ? "PC" : product + (vendor == null ? "" : " (" + vendor + ")");
            }
        }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string deviceUniqueIdentifier
        {
            get
            {
                // A stable per-machine id, as Unity derives one from the hardware.
                using (var sha = System.Security.Cryptography.SHA1.Create())
                    return BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + Environment.UserName))).Replace("-", "").ToLowerInvariant();
            }
        }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int processorFrequency { get { double mhz; return double.TryParse(CpuInfo("cpu MHz"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mhz) ? (int)mhz : 0; } }
        public static string processorType { get { return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? CpuInfo("model name") ?? CpuInfo("CPU implementer") ?? "unknown"; } }
        public static int systemMemorySize
        {
            get
            {
                string text = Read("/proc/meminfo");
                string line = text == null ? null : text.Split('\n').FirstOrDefault(l => l.StartsWith("MemTotal:"));
                // MemTotal is given in kB, and dividing by 1024 gives MB as Unity reports, so
                // 16384000 kB becomes 16000; where /proc/meminfo is missing, such as Windows or
                // macOS, the result is 0.
                return line == null ? 0 : (int)(long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024);
            }
        }
        static string Read(string file)
        {
            try { return File.Exists(file) ? File.ReadAllText(file).Trim() : null; }
            catch (Exception) { return null; }
        }
        static string CpuInfo(string key)
        {
            string text = Read("/proc/cpuinfo");
            if (text == null) return null;
            string line = text.Split('\n').FirstOrDefault(l => l.StartsWith(key));
            return line == null ? null : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        public static float batteryLevel { get { return -1f; } }
        public static BatteryStatus batteryStatus { get { return BatteryStatus.Unknown; } }
        // Nothing is drawn: no graphics device.
        public static int graphicsDeviceID { get { return 0; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceType { get { return "Null"; } }
        public static string graphicsDeviceVendor { get { return ""; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static bool graphicsMultiThreaded { get { return false; } }
        public static int graphicsShaderLevel { get { return 0; } }
        public static bool graphicsUVStartsAtTop { get { return false; } }
        public static int maxCubemapSize { get { return 0; } }
        public static int maxTextureSize { get { return 0; } }
        public static int supportedRenderTargetCount { get { return 0; } }
        public static bool supports2DArrayTextures { get { return false; } }
        public static bool supports3DRenderTextures { get { return false; } }
        public static bool supports3DTextures { get { return false; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsAudio { get { return false; } }
        public static bool supportsComputeShaders { get { return false; } }
        public static bool supportsCubemapArrayTextures { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsImageEffects { get { return false; } }
        public static bool supportsInstancing { get { return false; } }
        public static bool supportsLocationService { get { return false; } }
        public static bool supportsMotionVectors { get { return false; } }
        public static bool supportsRawShadowDepthSampling { get { return false; } }
        public static bool supportsRenderToCubemap { get { return false; } }
        public static bool supportsShadows { get { return false; } }
        public static bool supportsSparseTextures { get { return false; } }
        public static bool supportsVibration { get { return false; } }
        public static bool usesReversedZBuffer { get { return false; } }
    }

    public static class Screen
    {
        /// <summary>
        /// Unity's width and height are read-only and track the real window; here they are writable
        /// fields fixed at 1920x1080.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class GUIUtility
    {
        static string buffer = "";
        public static string systemCopyBuffer
        {
            get { return buffer; }
            // Unlike Unity, this never touches the operating system's clipboard, and a null value
            // is stored as an empty string.
            set { buffer = value ?? ""; Console.WriteLine("[clipboard] " + buffer); }
        }
    }

    // Kept as key<TAB>value lines in PlayerPrefs.txt under Application.persistentDataPath (tabs and newlines escaped).
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Prefs()
        {
            // The cache is reloaded whenever persistentDataPath has changed, so a new --data
            // folder reads its own file.
            if (prefs != null && loadedFrom == FilePath) return prefs;
            loadedFrom = FilePath;
            prefs = new Dictionary<string, string>();
            if (File.Exists(loadedFrom))
                foreach (string line in File.ReadAllLines(loadedFrom))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0) prefs[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                }
            return prefs;
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        static readonly object sync = new object();

        public static string GetString(string key, string defaultValue)
        {
            lock (sync) { string v; return Prefs().TryGetValue(key, out v) ? v : defaultValue; }
        }
        /// <summary>
        /// Unity writes prefs only on Save or at quit; here every SetString rewrites the whole file
        /// at once.
        /// </summary>
        public static void SetString(string key, string value) { lock (sync) { Prefs()[key] = value ?? ""; Save(); } }

        static void Save()
        {
            lock (sync)
                File.WriteAllLines(FilePath, Prefs().Select(p => Escape(p.Key) + "\t" + Escape(p.Value)).ToArray());
        }
    }
}
