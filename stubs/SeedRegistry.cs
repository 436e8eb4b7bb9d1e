// Stand-in for the Windows registry keys that the program reads and a Windows 10 PC has: creates what
// is missing in Mono's registry and leaves what exists. The enrolment library (certenroll.dll) is
// stood in for by an empty file beside the machine's registry. Built by stubs/build, run by ./run.
using System;
using System.IO;
using Microsoft.Win32;

class SeedRegistry
{
    static void Seed(RegistryKey root, string path, string name, object value, RegistryValueKind kind)
    {
        using (RegistryKey key = root.CreateSubKey(path))
        {
            if (key.GetValue(name) == null)
                key.SetValue(name, value, kind);
        }
    }

    static void Main()
    {
        string certenroll = Path.Combine(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") ?? "/etc/mono/registry", "certenroll.dll");
        if (!File.Exists(certenroll))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(certenroll));
            File.WriteAllBytes(certenroll, new byte[0]);
        }
        Seed(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", "Flags", 71, RegistryValueKind.DWord);
        Seed(Registry.LocalMachine, @"SOFTWARE\Microsoft\Internet Explorer", "Version", "9.11.19041.0", RegistryValueKind.String);
        Seed(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "Windows 10 Pro", RegistryValueKind.String);
        Seed(Registry.LocalMachine, @"SOFTWARE\Classes\CLSID\{884e2049-217d-11da-b2a4-000e7bbb2b09}\InprocServer32", "", certenroll, RegistryValueKind.String);
    }
}
