/*
 * Runs a network check from a WPF window: two pings, then a POST and a GET to an IP echo endpoint,
 * with every result appended to one text box. Check_Click awaits each step in order so lines
 * appear in sequence, and each step catches its own exceptions and writes them as text. Host
 * names, the endpoint and all status wording come from StringTable, chosen by the language stored
 * at construction. TranslateStatus swaps status keys for English counterparts only in English
 * mode, and the converter maps status strings to geometry resources.
 */
using App.Strings;
using Configuration;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using static ZalmeZo.IpEcho;
namespace ZalmeZo
{
    /// <summary>
    /// Reply envelope from the echo endpoint; the case-insensitive options let JSON keys that
    /// differ in case still bind to these names.
    /// </summary>
    class TResponse<T>
    {
        public int code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }

    /// <summary>
    /// Reading the IP echo reply; kept out of the window so it is free of WPF types.
    /// </summary>
    static class IpEcho
    {
        /// <summary>
        /// Returns one text line: a prefix plus the first regex capture group when the input is
        /// non-empty, otherwise a fallback line. If the pattern does not match, ipv4 stays null and
        /// concatenation treats it as empty, leaving only the prefix and newline.
        /// </summary>
        internal static string FormatIp(string ip)
        {
            if (!string.IsNullOrEmpty(ip))
            {
                Match match = Regex.Match(ip, StringTable.GetString0());
                string ipv4 = match.Success ? match.Groups[1].Value : null;
                return StringTable.GetString1() + ipv4 + Environment.NewLine;
            }
            return StringTable.GetString2() + Environment.NewLine;
        }
    }

    /// <summary>
    /// NetworkTestWindow.xaml 的交互逻辑
    /// </summary>
    public partial class NetworkTestWindow : HandyControl.Controls.Window
    {
        /// <summary>
        /// Static, so it is shared by every instance and holds the language given to the most
        /// recently constructed window.
        /// </summary>
        static ToggleState currentLanguage;
        internal NetworkTestWindow(ToggleState language)
        {
            currentLanguage = language;
            InitializeComponent();
        }

        /// <summary>
        /// Both buttons stay disabled until the whole sequence finishes, so a second click cannot
        /// start an overlapping run; the two branches differ only in the ping hosts.
        /// </summary>
        private async void Check_Click(object sender, RoutedEventArgs e)
        {
            startButton.IsEnabled = false;
            closeButton.IsEnabled = false;
            if (currentLanguage == ToggleState.English)
            {
                // Assigning rather than appending clears the output of any earlier run.
                outputTextBox.Text = TranslateStatus(StringTable.GetString16());
                await PingHost(StringTable.GetString115());
                await Task.Delay(1000);
                outputTextBox.Text += Environment.NewLine + TranslateStatus(StringTable.GetString17());
                await PingHost(StringTable.GetString116());
                await Task.Delay(1000);
                await DonnRequest();

            }
            else
            {
                outputTextBox.Text = TranslateStatus(StringTable.GetString16());
                await PingHost(StringTable.GetString117());
                await Task.Delay(1000);
                outputTextBox.Text += Environment.NewLine + TranslateStatus(StringTable.GetString17());
                await PingHost(StringTable.GetString118());
                await Task.Delay(1000);
                await DonnRequest();
            }
            // Always runs, because PingHost and DonnRequest catch their own exceptions.
            outputTextBox.Text += Environment.NewLine + TranslateStatus(StringTable.GetString12());
            startButton.IsEnabled = true;
            closeButton.IsEnabled = true;

        }
        /// <summary>
        /// Sends a POST and then a GET to the same URL, each in its own try block, so a failure in
        /// the first still lets the second run and report.
        /// </summary>
        private async Task DonnRequest()
        {
            string apiUrl = "";
            if (currentLanguage == ToggleState.English)
                apiUrl = StringTable.GetString247();
            else
                apiUrl = StringTable.GetString246();
            // The same suffix is appended to whichever language-specific base was chosen.
            apiUrl = apiUrl + StringTable.GetString248();
            JsonSerializerOptions options = new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true,
            };

            try
            {
                outputTextBox.Text += Environment.NewLine + TranslateStatus(StringTable.GetString18());
                using (var httpClient = new HttpClient())
                {
                    // After five seconds the request is cancelled and the resulting exception
                    // lands in the catch below.
                    httpClient.Timeout = TimeSpan.FromSeconds(5);
                    // The form body carries one field holding the current local time in the
                    // table's format.
                    var postData = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>(StringTable.GetString249(), DateTime.Now.ToString(StringTable.GetString250()))
                };
                    var postcontent = new FormUrlEncodedContent(postData);

                    // 发送POST请求
                    var response = await httpClient.PostAsync(apiUrl, postcontent);
                    // 确保请求成功
                    response.EnsureSuccessStatusCode();

                    // 读取响应内容
                    string responseBody = await response.Content.ReadAsStringAsync();
                    // A body of literal null gives a null obj, and obj.data then throws into the
                    // catch; a null or empty data field instead yields FormatIp's fallback line.
                    var obj = JsonSerializer.Deserialize<TResponse<string>>(responseBody, options);
                    outputTextBox.Text += Environment.NewLine + FormatIp(obj.data) + TranslateStatus(StringTable.GetString13()) + Environment.NewLine;
                };
            }
            catch (Exception ex)
            {
                // Keeps only the text before the first colon, so a message "Timeout: 5s" becomes
                // "Timeout"; a message with no colon is kept whole.
                string messsage = ex.Message.Split(':')[0];
                outputTextBox.Text += TranslateStatus(StringTable.GetString10()) + StringTable.GetString251() + Environment.NewLine + messsage + Environment.NewLine + TranslateStatus(StringTable.GetString11()) + Environment.NewLine;
            }


            try
            {
                outputTextBox.Text += Environment.NewLine + TranslateStatus(StringTable.GetString19());
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(5);
                    // 添加URL参数
                    string timestamp = DateTime.Now.ToString(StringTable.GetString250());
                    // Escaping keeps characters such as spaces or colons intact in the query
                    // string.
                    string encodedTimestamp = Uri.EscapeDataString(timestamp);
                    string getUrl = apiUrl + StringTable.GetString252() + encodedTimestamp;

                    // 发送GET请求
                    var response = await httpClient.GetAsync(getUrl);
                    // 确保请求成功
                    response.EnsureSuccessStatusCode();

                    // 读取响应内容
                    string responseBody = await response.Content.ReadAsStringAsync();
                    // Reached only for a 2xx reply, because EnsureSuccessStatusCode throws for any
                    // other status.
                    var obj = JsonSerializer.Deserialize<TResponse<string>>(responseBody, options);
                    outputTextBox.Text += Environment.NewLine + FormatIp(obj.data) + TranslateStatus(StringTable.GetString13()) + Environment.NewLine;
                };
            }
            catch (Exception ex)
            {
                string messsage = ex.Message.Split(':')[0];
                outputTextBox.Text += TranslateStatus(StringTable.GetString10()) + StringTable.GetString251() + Environment.NewLine + messsage + Environment.NewLine + TranslateStatus(StringTable.GetString11()) + Environment.NewLine;
            }
        }

        /// <summary>
        /// Pings with the default timeout and appends the replying address on success or the
        /// IPStatus name otherwise; exceptions such as an unresolvable host are caught and their
        /// message appended, so the caller's sequence continues.
        /// </summary>
        private async Task PingHost(string host)
        {
            try
            {
                Ping ping = new Ping();
                PingReply pingReply = await ping.SendPingAsync(host);
                if (pingReply.Status == IPStatus.Success)
                {
                    outputTextBox.Text += Environment.NewLine + TranslateStatus(StringTable.GetString7()) + string.Format(StringTable.GetString244(), pingReply.Address);
                    outputTextBox.Text += Environment.NewLine + TranslateStatus(StringTable.GetString13()) + Environment.NewLine;
                }
                else
                {
                    outputTextBox.Text += Environment.NewLine + TranslateStatus(StringTable.GetString14()) + string.Format(StringTable.GetString244(), pingReply.Status) + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                outputTextBox.Text += Environment.NewLine + TranslateStatus(StringTable.GetString15()) + StringTable.GetString245() + ex.Message + Environment.NewLine;
            }
        }

        /// <summary>
        /// Only English overrides the title and button captions; for any other language the XAML
        /// texts stay.
        /// </summary>
        private void SetLanguage(ToggleState language)
        {
            if (language != ToggleState.English)
                return;
            Title = StringTable.GetString3();
            startButton.Content = StringTable.GetString4();
            closeButton.Content = StringTable.GetString5();
        }

        /// <summary>
        /// Maps each known status key to its English counterpart by string equality; when the
        /// language is not English, or the value matches no key, it comes back unchanged.
        /// </summary>
        private string TranslateStatus(string value)
        {
            if (currentLanguage != ToggleState.English)
                return value;
            if (value == StringTable.GetString6())
                return StringTable.GetString20();
            if (value == StringTable.GetString7())
                return StringTable.GetString21();
            if (value == StringTable.GetString8())
                return StringTable.GetString22();
            if (value == StringTable.GetString9())
                return StringTable.GetString24();
            if (value == StringTable.GetString10())
                return StringTable.GetString27();
            if (value == StringTable.GetString11())
                return StringTable.GetString23();
            if (value == StringTable.GetString12())
                return StringTable.GetString32();
            if (value == StringTable.GetString13())
                return StringTable.GetString33();
            if (value == StringTable.GetString14())
                return StringTable.GetString25();
            if (value == StringTable.GetString15())
                return StringTable.GetString26();
            if (value == StringTable.GetString16())
                return StringTable.GetString28();
            if (value == StringTable.GetString17())
                return StringTable.GetString29();
            if (value == StringTable.GetString18())
                return StringTable.GetString30();
            if (value == StringTable.GetString19())
                return StringTable.GetString31();
            return value;

        }

        /// <summary>
        /// Runs after InitializeComponent has created the named controls, so SetLanguage can set
        /// their captions.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SetLanguage(currentLanguage);
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
    /// <summary>
    /// One-way converter from a status string to a geometry resource in the application resources.
    /// </summary>
    public class StatusToGeometryConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value becomes null and so falls through to the last resource.
            var status = value as string;
            if (status == StringTable.GetString35())
            {
                // FindResource throws if the key is absent from the application's resources.
                return (System.Windows.Media.Geometry)Application.Current.FindResource(StringTable.GetString37());
            }
            else if (status == StringTable.GetString36())
            {
                return (System.Windows.Media.Geometry)Application.Current.FindResource(StringTable.GetString38());
            }
            else
            {
                return (System.Windows.Media.Geometry)Application.Current.FindResource(StringTable.GetString39());
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings are supported; converting back throws.
            throw new NotSupportedException();
        }
    }
}
