/*
 * Holds announcement records in two shapes. InnerNotice mirrors one item of a notice list as
 * received: every field sits behind a plain property with no JSON attributes, so a serializer
 * matches keys to the property names themselves. InnerNoticeShow is a separate display shape with
 * a text date and a bool read flag. Neither type converts to the other, so code that fills
 * InnerNoticeShow from InnerNotice must convert RenewDate and the read flag itself.
 */
using System;

namespace GalmeDor
{
    public class InnerNotice
    {
        private string _author;
        private string _date;
        private bool _isevent;
        private string _language;
        private int _languageint;
        private int _id;
        private string _parenttype;
        private string _producttype;
        private string _producttypename;
        private int _renewdate;
        private string _source;
        private string _title;
        private string _type;
        private string _typeeng;
        private long _updatetime;
        private string _url;

        //是否已经阅读
        private int _hasread;

        public string Author { get => _author; set => _author = value; }
        public string Date { get => _date; set => _date = value; }
        public bool IsEvent { get => _isevent; set => _isevent = value; }
        public string Language { get => _language; set => _language = value; }
        public int LanguageInt { get => _languageint; set => _languageint = value; }
        public int ID { get => _id; set => _id = value; }
        public string ParentType { get => _parenttype; set => _parenttype = value; }
        public string ProductType { get => _producttype; set => _producttype = value; }
        public string ProductTypeName { get => _producttypename; set => _producttypename = value; }
        public int RenewDate { get => _renewdate; set => _renewdate = value; }
        public string Source { get => _source; set => _source = value; }
        public string Title { get => _title; set => _title = value; }
        public string Type { get => _type; set => _type = value; }
        public string TypeEng { get => _typeeng; set => _typeeng = value; }
        public long UpdateTime { get => _updatetime; set => _updatetime = value; }
        public string URL { get => _url; set => _url = value; }
        /// <summary>
        /// The property is named has_read, so a serializer uses exactly that key. It is an int
        /// here, while InnerNoticeShow.HasRead is a bool, so any mapping between the two has to
        /// decide which int values count as read.
        /// </summary>
        public int has_read { get => _hasread; set => _hasread = value; }
    }

    public class InnerNoticeShow
    {
        /// <summary>
        /// 展示的额外信息文本内容
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Stored as text, unlike InnerNotice.RenewDate, which is an int.
        /// </summary>
        public string RenewDate { get; set; }

        public bool HasRead { get; set; }
        /// <summary>
        /// 点击输出的是一个网页链接
        /// </summary>
        public string Link { get; set; }
        /// <summary>
        /// true时，将链接替换为内置内容
        /// </summary>
        public bool CheckState { get; set; }
        /// <summary>
        /// 额外信息的唯一ID
        /// </summary>
        public int UniqueId { get; set; }
    }
}
