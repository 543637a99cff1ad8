using System;
using Microsoft.Win32;

namespace SolneVan.Tests
{
    /// <summary>
    /// Writes a Windows product id into the machine registry that Mono keeps in files, for one
    /// test, and takes it out again. No registration key is ever written.
    /// </summary>
    class ProductId : IDisposable
    {
        const string Path = "Software\\Microsoft\\Windows NT\\CurrentVersion";

        public static ProductId Set(string id)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Path)) key.SetValue("ProductId", id);
            return new ProductId();
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Path)) key.DeleteValue("ProductId", false);
        }
    }
}
