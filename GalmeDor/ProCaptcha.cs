/*
 * Maps a JSON object with count_down, need_image_code and captcha keys onto typed properties
 * through Newtonsoft JsonProperty names, and each property just reads or writes its private field.
 */
using Newtonsoft.Json;

namespace GalmeDor
{
    public class ProCaptcha
    {
        private int countDown;
        [JsonProperty("count_down")]
        public int CountDown
        {
            get { return countDown; }
            set { countDown = value; }
        }

        /// <summary>
        /// The field is named needPic but backs NeedImageCode and the need_image_code key.
        /// </summary>
        private bool needPic;
        [JsonProperty("need_image_code")]
        public bool NeedImageCode
        {
            get { return needPic; }
            set { needPic = value; }
        }

        private string captcha;
        [JsonProperty("captcha")]
        public string Captcha
        {
            get { return captcha; }
            set { captcha = value; }
        }
    }
}
