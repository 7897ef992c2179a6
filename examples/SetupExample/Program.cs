using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.IO;
using GarleRo.SYBEDOR.CNF.CST.SetupCustom;

// Does the installer host's part for 005's custom action, which the Windows installer runs and
// Mono's installutil cannot host: it creates SetupMain, gives it an InstallContext with the parameters
// the phases read, and calls the phase named on the command line.
//   SetupExample install|commit|rollback|uninstall [/key=value ...]
// Defaults: /targetdir=<current folder>/ /productname=SYBEDOR.CNF.CST /productversion=5.5.6, fixed product
// and upgrade codes, and empty previousversionsinstalled and upgradingproductcode; any /key=value given
// replaces its default.
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: SetupExample install|commit|rollback|uninstall [/key=value ...]");
            return 2;
        }
        string phase = args[0].ToLowerInvariant();
        Dictionary<string, string> parameters = new Dictionary<string, string>
        {
            { "action", phase },
            { "productcode", "{5B7E3F0A-6C1D-4E2F-9A8B-0C1D2E3F4A5B}" },
            { "upgradecode", "{0D9C8B7A-6F5E-4D3C-2B1A-0F9E8D7C6B5A}" },
            { "previousversionsinstalled", "" },
            { "upgradingproductcode", "" },
            { "targetdir", Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar },
            { "productname", "SYBEDOR.CNF.CST" },
            { "productversion", "5.5.6" },
        };
        for (int i = 1; i < args.Length; i++)
        {
            string[] pair = args[i].TrimStart('/', '-').Split(new[] { '=' }, 2);
            parameters[pair[0].ToLowerInvariant()] = pair.Length > 1 ? pair[1] : "";
        }

        SetupMain setup = new SetupMain();
        setup.Context = new InstallContext();
        foreach (KeyValuePair<string, string> item in parameters)
        {
            setup.Context.Parameters[item.Key] = item.Value;
        }
        IDictionary savedState = new Hashtable();
        try
        {
            switch (phase)
            {
                case "install": setup.Install(savedState); break;
                case "commit": setup.Commit(savedState); break;
                case "rollback": setup.Rollback(savedState); break;
                case "uninstall": setup.Uninstall(savedState); break;
                default: Console.Error.WriteLine("unknown phase: " + phase); return 2;
            }
        }
        catch (Exception exp)
        {
            Console.Error.WriteLine(phase + " failed: " + exp.GetType().Name + ": " + exp.Message);
            return 1;
        }
        Console.WriteLine(phase + " done");
        return 0;
    }
}
