/*
 * Data shapes for an upgrade check response: UpgradeInfo tells whether an update is needed and
 * carries one File_Info describing the file, with each property bound to a snake_case JSON key.
 * DownLoad reads FileName, SubUrl and FileHash to fetch, place and verify the file.
 */
using Newtonsoft.Json;

namespace IxmeBex
{
    /// <summary>
    /// Every property is virtual over a plain backing field, so a subclass can override any of
    /// them.
    /// </summary>
    public class File_Info
    {
        private string fileName;

        private string fileHash;

        private string version;

        private string versionNumber;

        private string content;

        private string contentEn;

        private string build;

        private string subUrl;

        private bool handMove;

        /// <summary>
        /// Used as the last URL segment, as the local file name checked by CombineInFolder and,
        /// with .exe replaced by .dll, as the name of the library that UnzipFile moves.
        /// </summary>
        [JsonProperty("file_name")]
        public virtual string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                this.fileName = value;
            }
        }

        /// <summary>
        /// Expected MD5 in hex; DownloadFileAsync compares it case-insensitively, so a null or
        /// empty value never matches a computed hash.
        /// </summary>
        [JsonProperty("file_hash")]
        public virtual string FileHash
        {
            get
            {
                return this.fileHash;
            }
            set
            {
                this.fileHash = value;
            }
        }

        [JsonProperty("version")]
        public virtual string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        /// <summary>
        /// Bound to i_version and kept as a string, so no numeric parsing happens during
        /// deserialization.
        /// </summary>
        [JsonProperty("i_version")]
        public virtual string VersionNumber
        {
            get
            {
                return this.versionNumber;
            }
            set
            {
                this.versionNumber = value;
            }
        }

        [JsonProperty("content")]
        public virtual string Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }

        [JsonProperty("content_en")]
        public virtual string ContentEn
        {
            get
            {
                return this.contentEn;
            }
            set
            {
                this.contentEn = value;
            }
        }

        [JsonProperty("build")]
        public virtual string Build
        {
            get
            {
                return this.build;
            }
            set
            {
                this.build = value;
            }
        }

        /// <summary>
        /// Path between the download base and the file name; leading and trailing slashes are
        /// trimmed when the URL is built, so "a/b" and "/a/b/" give the same address.
        /// </summary>
        [JsonProperty("sub_url")]
        public virtual string SubUrl
        {
            get
            {
                return this.subUrl;
            }
            set
            {
                this.subUrl = value;
            }
        }

        [JsonProperty("hand_move")]
        public virtual bool HandMove
        {
            get
            {
                return this.handMove;
            }
            set
            {
                this.handMove = value;
            }
        }
    }

    public class UpgradeInfo
    {
        private bool needUpdate;

        /// <summary>
        /// Null when the response has no file_info key.
        /// </summary>
        private File_Info fileInfo;

        [JsonProperty("need_update")]
        public bool NeedUpdate
        {
            get
            {
                return this.needUpdate;
            }
            set
            {
                this.needUpdate = value;
            }
        }

        [JsonProperty("file_info")]
        public File_Info FileInfo
        {
            get
            {
                return this.fileInfo;
            }
            set
            {
                this.fileInfo = value;
            }
        }
    }
}
