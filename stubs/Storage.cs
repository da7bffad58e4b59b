// Stand-in for XNA 3.1's Microsoft.Xna.Framework.Storage (StorageDevice, StorageContainer),
// which MonoGame does not have. The one device is a folder on disk (the local application
// data folder, Environment.SpecialFolder.LocalApplicationData), and a container is a sub-folder
// of it named after the title, so save files are real files.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// A storage device rooted at a folder. Guide.BeginShowStorageDeviceSelector gives it.
    /// </summary>
    public sealed class StorageDevice
    {
        readonly string rootPath;

        internal StorageDevice(string rootPath)
        {
            this.rootPath = rootPath;
        }

        /// <summary>
        /// False once the root folder is gone, which reads as the device being removed.
        /// </summary>
        public bool IsConnected
        {
            get { return Directory.Exists(rootPath); }
        }

        /// <summary>
        /// Opens the title's container, creating its folder if needed.
        /// </summary>
        public StorageContainer OpenContainer(string titleName)
        {
            return new StorageContainer(Path.Combine(rootPath, titleName));
        }
    }

    /// <summary>
    /// A title's folder on a storage device. Files go directly under Path.
    /// </summary>
    public sealed class StorageContainer : IDisposable
    {
        readonly string path;

        internal StorageContainer(string path)
        {
            this.path = path;
            Directory.CreateDirectory(path);
        }

        public string Path
        {
            get { return path; }
        }

        /// <summary>
        /// Nothing is held open; the files are written when their streams close.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
