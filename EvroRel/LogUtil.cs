/*
 * Writes timestamped log lines to one file per day under the user's local application data folder,
 * sends single messages to Sentry through SharpRaven, and packs log folders into a temporary zip
 * for upload. The Info, Warn and Error overloads all end in the private level-based WriteLog,
 * which holds one shared write lock for each append and ignores I/O failures. CreateLogZipArchive
 * collects every folder under the add-in root whose name starts with "log", in any case. It
 * reports its outcome as a message string, where an empty string means success. A failed Sentry
 * send and each skipped file are themselves written to the local log.
 */
using SharpRaven;
using SharpRaven.Data;
using System;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;

namespace EvroRel
{
	/// <summary>
	/// 日志记录助手
	/// </summary>
	public static class LogUtil
	{
		/// <summary>
		/// 日志时间戳格式，包含本地时间和时区偏移。
		/// </summary>
		private const string LogTimestampFormat = "yyyy-MM-dd HH:mm:ss.fff zzz";

		/// <summary>
		/// 格式化日志时间戳
		/// </summary>
		/// <returns>带时区偏移的日志时间字符串</returns>
		private static string FormatLogTimestamp()
		{
			// Invariant culture keeps the digits and separators fixed whatever the thread culture
			// is, and the offset suffix makes times from different time zones comparable.
			return DateTimeOffset.Now.ToString(LogTimestampFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 日志文件夹路径
		/// </summary>
		private static readonly string _logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Addin.EVRIVO.DataPro", "Log");

		/// <summary>
		/// 插件数据根目录，支持上传时打包同版本多个历史日志文件夹。
		/// </summary>
		private static readonly string _logRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Addin.EVRIVO.DataPro");

		/// <summary>
		/// 日志写入锁，确保多线程串行写入
		/// ReaderWriterLockSlim 的 WriteLock 提供独占访问
		/// </summary>
		private static readonly ReaderWriterLockSlim _logWriteLock = new ReaderWriterLockSlim();

		/// <summary>
		/// 获取日志输出目录，供 UI 层定位日志文件使用。
		/// </summary>
		public static string LogDirectory
		{
			// Gives only the "Log" subfolder, but the upload zip also takes any sibling folder
			// under the add-in root whose name starts with "log".
			get { return _logPath; }
		}

		/// <summary>
		/// 记录调试日志，默认级别过滤不输出
		/// </summary>
		/// <param name="category">日志分类标签，用于快速定位业务模块</param>
		/// <param name="message">日志正文</param>
		[Conditional("DEBUG")]
		public static void Debug(string category, string message)
		{
		}

		/// <summary>
		/// 记录普通运行信息，用于定位业务执行轨迹
		/// </summary>
		/// <param name="category">日志分类标签，用于快速定位业务模块</param>
		/// <param name="message">日志正文</param>
		public static void Info(string category, string message)
		{
			WriteLog(EVRIVO_LOG_LEVEL.INFO, category, message);
		}

		/// <summary>
		/// 记录需要关注但不阻断主流程的警告日志
		/// </summary>
		/// <param name="category">日志分类标签，用于快速定位业务模块</param>
		/// <param name="message">日志正文</param>
		public static void Warn(string category, string message)
		{
			WriteLog(EVRIVO_LOG_LEVEL.WARN, category, message);
		}

		/// <summary>
		/// 记录错误日志，用于后续定位和推送
		/// </summary>
		/// <param name="category">日志分类标签，用于快速定位业务模块</param>
		/// <param name="message">日志正文</param>
		public static void Error(string category, string message)
		{
			WriteLog(EVRIVO_LOG_LEVEL.ERROR, category, message);
		}

		/// <summary>
		/// 记录异常日志，如果没有异常则不处理
		/// </summary>
		/// <param name="category">日志分类标签，用于快速定位业务模块</param>
		/// <param name="ex">需要写入日志的异常对象</param>
		public static void Error(string category, Exception ex)
		{
			Error(category, string.Empty, ex);
		}

		/// <summary>
		/// 记录异常日志，如果没有异常则不处理
		/// </summary>
		/// <param name="category">日志分类标签，用于快速定位业务模块</param>
		/// <param name="message">关联的补充说明</param>
		/// <param name="ex">需要写入日志的异常对象</param>
		public static void Error(string category, string message, Exception ex)
		{
			// A null exception writes nothing, even when a message is supplied.
			if (ex == null)
				return;

			// The message and the exception are written as two separate entries, each carrying the
			// same prefix. For example, message "Load" with ex.Message "X" gives "Load⏎X" and then
			// "Load⏎<stack trace>". Each entry spans several physical lines in the file.
			string prefix = string.IsNullOrEmpty(message) ? string.Empty : message + Environment.NewLine;
			WriteLog(EVRIVO_LOG_LEVEL.ERROR, category, prefix + ex.Message);

			if (!string.IsNullOrEmpty(ex.StackTrace))
			{
				WriteLog(EVRIVO_LOG_LEVEL.ERROR, category, prefix + ex.StackTrace);
			}
		}

		/// <summary>
		/// 记录分类日志，写入本地日志文件
		/// </summary>
		public static void WriteLog(string category, string message)
		{
			Info(category, message);
		}

		/// <summary>
		/// 记录分类异常日志，写入本地日志文件
		/// </summary>
		public static void WriteLog(string category, Exception ex)
		{
			Error(category, ex);
		}

		/// <summary>
		/// 记录带说明的分类异常日志，写入本地日志文件
		/// </summary>
		public static void WriteLog(string category, string message, Exception ex)
		{
			Error(category, message, ex);
		}

		/// <summary>
		/// 新的日志发送方法，使用ErrorLevel参数
		/// </summary>
		/// <param name="sentryMsg"></param>
		/// <param name="errLevel"></param>
		public static void WriteLog(string sentryMsg, SharpRaven.Data.ErrorLevel errLevel)
		{
			// Unlike the other WriteLog overloads, this one writes nothing to the local file
			// unless the Sentry send throws.
			SendExceptionLog(sentryMsg, errLevel);
		}

		/// <summary>
		/// 记录持续排查问题用的异常日志
		/// </summary>
		/// <param name="sentryMsg"></param>
		/// <param name="errLevel"></param>
		private static void SendExceptionLog(string sentryMsg, SharpRaven.Data.ErrorLevel errLevel)
		{
			try
			{
				// A new client is built on every call, so no client state is shared between sends.
				RavenClient raven = new RavenClient(@"https://sentry-public-key@sentry.example/1");
				raven.Environment = "Prod";
				SentryEvent sentryEvent = new SentryEvent(sentryMsg);
				sentryEvent.Level = errLevel;
				raven.Capture(sentryEvent);
			}
			catch (Exception ex)
			{
				// Writing to the local log here cannot recurse into Sentry, because Error only
				// appends to the file.
				Error("Network.Sentry", "Remote log failed, error=" + ex.Message);
			}
		}

		/// <summary>
		/// 记录日志到文件
		/// </summary>
		/// <param name="level">日志级别</param>
		/// <param name="category">日志分类标签</param>
		/// <param name="message">日志正文</param>
		private static void WriteLog(EVRIVO_LOG_LEVEL level, string category, string message)
		{
			//error 错误信息
			//info debug等其它日志信息
			if (level == EVRIVO_LOG_LEVEL.DEBUG)
			{
				// DEBUG entries are dropped before the lock or the file is touched.
				return;
			}

			try
			{
				// EnterWriteLock is inside the try. If the lock cannot be taken, for example on a
				// recursive entry from the same thread, the line is dropped rather than thrown.
				_logWriteLock.EnterWriteLock();
				if (!Directory.Exists(_logPath))
					Directory.CreateDirectory(_logPath);

				// The name comes from the local date, so all writes on one calendar day append to
				// the same file and a new file starts after midnight.
				string strFileName = "log" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
				using (StreamWriter writer = new StreamWriter(Path.Combine(_logPath, strFileName), true))
				{
					// Each line has the form "timestamp [LEVEL] [category] message". The writer is
					// disposed inside the lock, so the line is flushed before another thread can
					// append.
					writer.WriteLine(string.Format("{0} [{1}] [{2}] {3}", FormatLogTimestamp(), level.ToString().ToUpperInvariant(), category, message));
				}
			}
			catch (Exception)
			{
				// 日志写入失败不应该导致程序崩溃
			}
			finally
			{
				// The check stops ExitWriteLock from throwing when EnterWriteLock never succeeded.
				if (_logWriteLock.IsWriteLockHeld)
				{
					_logWriteLock.ExitWriteLock();
				}
			}
		}

		/// <summary>
		/// 创建上传用日志压缩包，成功时返回空字符串，失败时返回错误说明。
		/// </summary>
		/// <param name="zipPath">压缩包路径</param>
		/// <returns>错误说明，成功时为空字符串</returns>
		public static string CreateLogZipArchive(out string zipPath)
		{
			return CreateZip(out zipPath);
		}

		/// <summary>
		/// 创建包含同版本所有 log* 日志文件夹的临时压缩包，避免旧日志未被上传。
		/// </summary>
		/// <param name="zipPath">生成的压缩包路径</param>
		/// <returns>错误说明，成功时为空字符串</returns>
		private static string CreateZip(out string zipPath)
		{
			zipPath = null;

			if (!Directory.Exists(_logRoot))
				return "日志目录不存在";

			// Ticks make the name differ between calls. Any leftover file with the same name is
			// removed first, because ZipFile.Open in Create mode fails if the file already exists.
			string zipName = "EVRIVOLog_" + DateTime.Now.Ticks + ".zip";
			zipPath = Path.Combine(Path.GetTempPath(), zipName);
			TryDeleteFile(zipPath);

			// Only the direct children of the root are matched, and the "Log" folder itself
			// matches. The folders are taken in descending name order, which sets their order in
			// the archive.
			List<DirectoryInfo> logDirectories = Directory.GetDirectories(_logRoot)
				.Select(d => new DirectoryInfo(d))
				.Where(d => d.Name.StartsWith("log", StringComparison.OrdinalIgnoreCase))
				.OrderByDescending(d => d.Name)
				.ToList();

			if (logDirectories.Count == 0)
				return "没有可上传的日志文件夹";

			int uploadedFileCount = 0;
			int skippedFileCount = 0;

			using (ZipArchive zipArchive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
			{
				foreach (DirectoryInfo logDirectory in logDirectories)
				{
					foreach (FileInfo logFile in logDirectory.EnumerateFiles("*", SearchOption.AllDirectories))
					{
						// Entries are prefixed with their folder name, so files from different
						// folders cannot collide. For example, "<root>\Log\sub\a.log" becomes
						// "Log/sub/a.log" after the backslashes are replaced with forward slashes.
						string entryName = Path.Combine(logDirectory.Name, GetRelativePath(logDirectory.FullName, logFile.FullName));
						if (TryAddFileToZip(zipArchive, logFile.FullName, entryName.Replace('\\', '/')))
						{
							uploadedFileCount++;
						}
						else
						{
							skippedFileCount++;
						}
					}
				}
			}

			if (uploadedFileCount == 0)
			{
				// This runs after the using block has closed the archive, so an archive with
				// nothing successfully added can be deleted.
				TryDeleteFile(zipPath);
				zipPath = null;
				// This tells apart the case where every file failed to open and the case where no
				// files existed at all.
				return skippedFileCount > 0 ? "日志文件均被占用，无法打包" : "没有可上传的日志文件";
			}

			if (skippedFileCount > 0)
			{
				Warn("Network.Upload", string.Format("Log archive skipped {0} locked file(s)", skippedFileCount));
			}

			return string.Empty;
		}

		/// <summary>
		/// 通过共享读取方式打包日志文件，避免当天 log 文件被追加写入占用时上传直接失败。
		/// </summary>
		/// <param name="zipArchive">压缩包对象</param>
		/// <param name="filePath">待打包的日志文件路径</param>
		/// <param name="entryName">压缩包内条目名</param>
		/// <returns>文件是否已成功写入压缩包</returns>
		private static bool TryAddFileToZip(ZipArchive zipArchive, string filePath, string entryName)
		{
			try
			{
				// The entry is created before the source is opened. Opening with Write and Delete
				// sharing lets the copy run while the day's log file is still being appended to.
				using (Stream entryStream = zipArchive.CreateEntry(entryName, CompressionLevel.Optimal).Open())
				using (FileStream sourceStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete))
				{
					sourceStream.CopyTo(entryStream);
				}

				return true;
			}
			catch (Exception ex)
			{
				// Any failure counts as a skip here, not only a locked file, and the caller adds
				// it to its skipped count.
				Warn("Network.Upload", string.Format("Skip locked log file, file={0}, error={1}", filePath, ex.Message));
				return false;
			}
		}

		/// <summary>
		/// 计算日志文件相对日志根目录的路径，保留旧版本目录结构。
		/// </summary>
		/// <param name="relativeTo">压缩目录根路径</param>
		/// <param name="path">日志文件路径</param>
		/// <returns>相对路径</returns>
		private static string GetRelativePath(string relativeTo, string path)
		{
			// Without a trailing separator the base URI treats its last segment as a file name.
			// For example, base "C:\Data\Log" and target "C:\Data\Log\a.log" would yield
			// "Log/a.log" instead of "a.log".
			Uri fromUri = new Uri(AppendDirectorySeparator(relativeTo));
			Uri toUri = new Uri(path);
			// MakeRelativeUri percent-escapes characters such as spaces. For example,
			// "sub/a%20b.log" is unescaped to "sub\a b.log" with platform separators.
			return Uri.UnescapeDataString(fromUri.MakeRelativeUri(toUri).ToString().Replace('/', Path.DirectorySeparatorChar));
		}

		/// <summary>
		/// Uri.MakeRelativeUri 依赖目录路径末尾必须带分隔符。
		/// </summary>
		/// <param name="path">原始路径</param>
		/// <returns>带尾部分隔符的路径</returns>
		private static string AppendDirectorySeparator(string path)
		{
			// Both separator kinds are checked, so a path already ending in "/" or "\" is returned
			// unchanged.
			if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()) && !path.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
			{
				return path + Path.DirectorySeparatorChar;
			}

			return path;
		}

		/// <summary>
		/// 删除上传临时文件，忽略清理失败。
		/// </summary>
		/// <param name="path">文件路径</param>
		private static void TryDeleteFile(string path)
		{
			// A null, blank or missing path returns early, so callers can pass the candidate zip
			// path without checking it first.
			if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
				return;

			try
			{
				File.Delete(path);
			}
			catch
			{
				// 临时文件清理失败不影响上传。
			}
		}
	}

	/// <summary>
	/// 日志记录级别
	/// </summary>
	public enum EVRIVO_LOG_LEVEL : int //日志保存的级别 - 调试 info error 
	{
		/// <summary>
		/// 调试级别，默认应用不输出
		/// </summary>
		DEBUG = 0,

		/// <summary>
		/// 普通信息日志
		/// </summary>
		INFO,

		/// <summary>
		/// 警告日志，表示功能降级或异常但仍可继续
		/// </summary>
		WARN,

		/// <summary>
		/// 错误日志，表示影响当前操作或需要重点排查的问题
		/// </summary>
		ERROR
	}
}
