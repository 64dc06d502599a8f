// Stand-in for the MonkeyCache.FileStore package, which no registry here serves: a file cache
// with expiry, holding only the members this app calls. Each entry is a JSON file under the
// user's local application data folder, in a folder named by ApplicationId.
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MonkeyCache.FileStore
{
    public class Barrel
    {
        public static string ApplicationId { get; set; }

        public static Barrel Current { get; } = new Barrel();

        class Entry
        {
            public DateTime ExpiresAt { get; set; }
            public JToken Data { get; set; }
        }

        static string PathOf(string key) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationId, key);

        static Entry Read(string key) => JsonConvert.DeserializeObject<Entry>(File.ReadAllText(PathOf(key)));

        public bool Exists(string key) => File.Exists(PathOf(key));

        public bool IsExpired(string key) => Read(key).ExpiresAt < DateTime.UtcNow;

        public T Get<T>(string key) => Read(key).Data.ToObject<T>();

        public void Add<T>(string key, T data, TimeSpan expireIn)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathOf(key)));
            var entry = new Entry { ExpiresAt = DateTime.UtcNow + expireIn, Data = JToken.FromObject(data) };
            File.WriteAllText(PathOf(key), JsonConvert.SerializeObject(entry));
        }
    }
}
