using System;
using System.IO;
using System.Xml.Serialization;

namespace DotNet.Utils.Configuration
{
    /// <summary>
    /// Settings of type T kept as XML in <see cref="ConfigurationFileName"/> (set by T's constructor). A relative
    /// file name is taken beside the program. Load reads the file when it exists (else T's defaults) and hands the
    /// instance to T's Init; Save writes every public read/write property.
    /// </summary>
    public abstract class ConfigBase<T> where T : ConfigBase<T>, new()
    {
        [XmlIgnore]
        public string ConfigurationFileName { get; set; }

        /// <summary>Finishes an instance after it was created or read from the file.</summary>
        protected abstract T Init(T instance);

        /// <summary>Reads the settings from the file named by T's constructor, or from the given file.</summary>
        public static T Load(string fileName = null)
        {
            var instance = new T();
            if (fileName != null) instance.ConfigurationFileName = fileName;
            var path = instance.FullPath;
            if (File.Exists(path))
            {
                using (var stream = File.OpenRead(path))
                {
                    var loaded = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                    loaded.ConfigurationFileName = instance.ConfigurationFileName;
                    instance = loaded;
                }
            }
            return instance.Init(instance);
        }

        public void Save()
        {
            var path = FullPath;
            var folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            using (var stream = File.Create(path))
                new XmlSerializer(typeof(T)).Serialize(stream, this);
        }

        private string FullPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationFileName);
    }
}
