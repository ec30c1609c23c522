/*
 * A window runs a network check and writes its progress into a text box. The fix button pings two
 * hosts in turn with one-second pauses, then sends a POST and a GET to a REST endpoint and prints
 * each reply's data field. Translate swaps known English texts for Chinese ones when the window
 * was opened in Chinese, and RetranslateUi does the same for the captions on load.
 */
using Flurl;
using Flurl.Http;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using static b.l;

namespace ZalmeZo
{
    /// <summary>
    /// network_rest_window.xaml 的交互逻辑
    /// </summary>
    public partial class NetworkTestWindow : HandyControl.Controls.Window
    {
        /// <summary>
        /// This field is static, so the language from the most recent constructor call is shared by
        /// every instance.
        /// </summary>
        private static b.l _language;

        internal NetworkTestWindow(b.l currentLanguage)
        {
            _language = currentLanguage;
            InitializeComponent();
        }

        /// <summary>
        /// Only the Chinese case changes anything. For other languages the captions set in XAML
        /// stay as they are.
        /// </summary>
        private void RetranslateUi(b.l language)
        {
            if (language == Chinese)
            {
                Title = b.d.RequireAdministratorTitle();
                fixit_btn.Content = b.d.NetworkRestWindowFixitButtonNameZh();
                close_btn.Content = b.d.CloseZh();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            RetranslateUi(_language);
        }

        private void close_btn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private async void fixit_btn_Click(object sender, RoutedEventArgs e)
        {
            // Both buttons stay disabled until every awaited step has finished, so the run cannot
            // be restarted or the window closed through these buttons mid-run.
            fixit_btn.IsEnabled = false;
            close_btn.IsEnabled = false;
            if (Chinese == _language)
            {
                network_log_container.Text = Translate(b.d.TestingTipEn()) + b.d.PingBaiduTipZh();
                await PingBaiduResult(b.d.Baidu_Path_Zh());
                await Task.Delay(1000);
                network_log_container.Text += b.d.LineBreak() + Translate(b.d.TestingTipEn()) + b.d.PingWechatTipZh();
                await PingBaiduResult(b.d.Baidu_Wechat_Path_Zh());
                await Task.Delay(1000);
                await RestTokenApi();
            }
            else
            {
                network_log_container.Text = Translate(b.d.TestingTipEn()) + b.d.PingBaiduTipEn();
                await PingBaiduResult(b.d.Baidu_Path_En());
                await Task.Delay(1000);
                network_log_container.Text += b.d.LineBreak() + Translate(b.d.TestingTipEn()) + b.d.PingWechatTipEn();
                await PingBaiduResult(b.d.Baidu_Wechat_Path_En());
                await Task.Delay(1000);
                await RestTokenApi();
            }
            network_log_container.Text += b.d.LineBreak() + Translate(b.d.TestFinishedTipEn());
            fixit_btn.IsEnabled = true;
            close_btn.IsEnabled = true;
        }

        /// <summary>
        /// Returns the input unchanged for any language other than Chinese and for any text not
        /// listed, so an unmatched string passes through in English.
        /// </summary>
        private string Translate(string text)
        {
            if (_language == Chinese)
            {
                if (text == b.d.TestingTipEn())
                {
                    return b.d.TestingTipZh();
                }
                if (text == b.d.ReplyFromTipEn())
                {
                    return b.d.ReplyFromTipZh();
                }
                if (text == b.d.RoundTripTimeTipEn())
                {
                    return b.d.RoundTripTimeTipZh();
                }
                if (text == b.d.PingFailedTipEn())
                {
                    return b.d.PingFailedTipZh();
                }
                if (text == b.d.ErrorTipEn())
                {
                    return b.d.ErrorTipZh();
                }
                if (text == b.d.TestFinishedTipEn())
                {
                    return b.d.TestFinishedTipZh();
                }
            }
            return text;
        }

        /// <summary>
        /// Exceptions from the ping, such as a host name that cannot be resolved, are caught and
        /// logged, so one failed ping does not stop the remaining steps.
        /// </summary>
        private async Task PingBaiduResult(string address)
        {
            try
            {
                var pingSender = new System.Net.NetworkInformation.Ping();
                var reply = await pingSender.SendPingAsync(address);
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    network_log_container.Text += b.d.LineBreak() + Translate(b.d.ReplyFromTipEn()) + string.Format(b.d.BaiduPathLogFormatTip(), reply.Address.ToString());
                    await Task.Delay(1000);
                    network_log_container.Text += b.d.LineBreak() + Translate(b.d.RoundTripTimeTipEn()) + string.Format(b.d.TimeFormatTip(), reply.RoundtripTime);
                    await Task.Delay(1000);
                    network_log_container.Text += string.Format(b.d.TtlFormatTip(), reply.Options.Ttl);

                }
                else
                {
                    // A reply whose status is not Success raises no exception; its status value is
                    // printed instead.
                    network_log_container.Text += b.d.FailureLineBreak() + Translate(b.d.PingFailedTipEn()) + string.Format(b.d.BaiduPathLogFormatTip(), reply.Status);
                }
                reply = null;
            }
            catch (Exception error)
            {
                network_log_container.Text += b.d.FailureLineBreak() + Translate(b.d.ErrorTipEn()) + b.d.FailureSeparator() + error.Message.ToString();
            }
        }

        private async Task RestTokenApi()
        {

            var httphost = Chinese == _language ? b.d.RestTokenApiHostZh() : b.d.RestTokenApiHostEn();
            // The += appends the path to httphost, and the combined string is also assigned to
            // hosturl, which both requests use.
            var hosturl = httphost += b.d.RestTokenApiUrlZh();
            try
            {
                network_log_container.Text += b.d.PostRequestTestTip();

                var times = new b.c<string>(DateTime.Now.ToString(b.d.DateTimeFormatZh()));

                // WithTimeout(5) sets a five-second limit. A timeout, an error status or a failed
                // JSON read throws and is handled by the catch below.
                var poresult = await hosturl.WithTimeout(5).PostJsonAsync(times).ReceiveJson<TResponse>();
                network_log_container.Text += b.d.LineBreak() + poresult.data;
            }
            catch (Exception error)
            {
                // When the inner exception is a FlurlHttpException, only the text before its first
                // colon is shown; otherwise the outer message is used.
                var _err = error.InnerException?.GetType() == typeof(FlurlHttpException) ? error.InnerException.Message.Split(':')[0] : error.Message.ToString();

                network_log_container.Text += Translate(b.d.ErrorTipEn()) + b.d.FailureSeparator() + _err;

            }

            // The GET runs whether or not the POST succeeded, because each request has its own try
            // block.
            try
            {
                network_log_container.Text += b.d.HostGetTestZh();

                var query = new b.c<string>(DateTime.Now.ToString(b.d.DateTimeFormatIsoZh()));
                // SetQueryParams turns the object's public properties into query parameters and
                // leaves out any whose value is null.
                TResponse res = await hosturl.WithTimeout(5).SetQueryParams(query, NullValueHandling.Ignore).GetJsonAsync<TResponse>();

                network_log_container.Text += b.d.LineBreak() + res.data;
            }
            catch (Exception error)
            {
                network_log_container.Text += Translate(b.d.ErrorTipEn()) + b.d.FailureSeparator() + error.Message.ToString();
            }
        }
    }
}
