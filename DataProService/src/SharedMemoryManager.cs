/*
 * Shares the token, username, language and port with other processes through four named Windows
 * memory maps in the Global namespace, all held by one process-wide instance. Callers run
 * Initialize or EnsureReady first. Until then the map fields are null, so reads return an empty
 * string and clears do nothing. Each map stores a string as a 4-byte Int32 byte count at offset 0,
 * followed by that many UTF-8 bytes from offset 4. Initialize and Release take the same lock, and
 * a failed Initialize disposes whatever maps it had opened so a later call can retry from scratch.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Security.AccessControl;
using System.Text;
using Serilog;

namespace DataProService
{
    /// <summary>
    /// 单例共享内存管理器（进程级单例 + 可重试初始化）
    /// 保留原有共享内存的名字、大小、结构，兼容C++调用
    /// 解决：初始化失败永久失效、无法自动恢复
    /// </summary>
    public sealed class SharedMemoryManager
    {
        // 标准单例模式：饿汉式（线程安全、简单可靠）
        private static readonly SharedMemoryManager s_instance = new SharedMemoryManager();
        
        // ✅ 公开安全访问的单例属性（全项目唯一入口）
        public static SharedMemoryManager Instance => s_instance;
        
        // 共享内存文件句柄（保持对象存活，避免被GC回收）
        private MemoryMappedFile _mmfUsername;
        private MemoryMappedFile _mmfLang;
        private MemoryMappedFile _mmfLocalPort;
        private MemoryMappedFile _mmfToken;
        
        // 线程安全锁对象
        private readonly object _syncRoot = new object();

        // 私有构造：防止外部实例化
        private SharedMemoryManager()
        {
            // 无需自动初始化，采用外部手动初始化 + 自动恢复
        }

        // ✅ 公开：对外暴露 是否已就绪（可写入内存）
        public bool IsReady { get; private set; } = false;

        /// <summary>
        /// 初始化共享内存（✅ 可重试，失败不永久失效）
        /// </summary>
        public bool Initialize()
        {
            // IsReady is checked again under the lock, so when several threads call EnsureReady at
            // once only the first one opens the maps and the rest return true.
            lock (_syncRoot)
            {
                if (IsReady)
                    return true;

                try
                {
                    // 创建所有进程可访问的安全规则
                    MemoryMappedFileSecurity mmfSecurity = CreateEveryoneSecurity();
                    // 初始化共享内存文件（保留原有文件名、大小、结构）
                    InitMemoryMappedFile(mmfSecurity);

                    IsReady = true;
                    Log.Information("SharedMemoryManager:Initialize success");
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "SharedMemoryManager:Initialize failed");
                    // Disposes the maps opened before the failing one. For example, if the token
                    // map throws, the username and language maps already created are released and
                    // their fields reset to null.
                    ReleaseHandles();
                    IsReady = false;
                    return false;
                }
            }
        }
        
        // ✅ 带自动重试（业务调用安全）
        public bool EnsureReady()
        {
            // Unlocked fast path: a stale false just falls through to Initialize, which checks
            // again under the lock.
            if (IsReady) 
                return true;

            // 尝试自动重试初始化
            return Initialize();
        }

        #region 公开读取方法（保持原有逻辑不变）

        public string ReadToken()
        {
            return ReadString(_mmfToken, 10 * 1024);
        }

        public string ReadLang()
        {
            return ReadString(_mmfLang, 1024);
        }

        public string ReadUsername()
        {
            return ReadString(_mmfUsername, 1024);
        }

        public void ClearTokenAndUsername()
        {
            // Writing an empty string stores a count of 0, which ReadString treats as empty.
            WriteString(_mmfToken, 10 * 1024, string.Empty);
            WriteString(_mmfUsername, 1024, string.Empty);
        }

        /// <summary>
        /// 释放共享内存（服务停止时）
        /// </summary>
        public void Release()
        {
            lock (_syncRoot)
            {
                ReleaseHandles();
                // Clearing IsReady lets a later EnsureReady open the maps again.
                IsReady = false;
            }
        }

        #endregion

        #region 安全规则（解决C++权限问题）

        /// <summary>
        /// 创建“所有用户可访问”的共享内存安全规则（解决C++访问拒绝）
        /// </summary>
        private static MemoryMappedFileSecurity CreateEveryoneSecurity()
        {
            MemoryMappedFileSecurity security = new MemoryMappedFileSecurity();
            // Grants FullControl to the Everyone account so processes running as other users can
            // open the maps.
            security.AddAccessRule(new AccessRule<MemoryMappedFileRights>(
                "Everyone",
                MemoryMappedFileRights.FullControl,
                AccessControlType.Allow
            ));
            return security;
        }

        #endregion

        #region 初始化内存映射（名字、大小、结构完全保留）

        private void InitMemoryMappedFile(MemoryMappedFileSecurity mmfSecurity)
        {
            _mmfUsername = OpenOrCreate("Global\\EVRIVOSharedUsername", 1024, mmfSecurity);
            _mmfLang = OpenOrCreate("Global\\EVRIVOSharedLanguage", 1024, mmfSecurity);
            _mmfToken = OpenOrCreate("Global\\EVRIVOSharedToken", 10 * 1024, mmfSecurity);
            _mmfLocalPort = OpenOrCreate("Global\\EVRIVOSharedPort", 1024, mmfSecurity);
        }

        private static MemoryMappedFile OpenOrCreate(string memoryName, int memorySize, MemoryMappedFileSecurity mmfSecurity)
        {
            // CreateOrOpen attaches to an existing map of that name if another process already
            // made it, and otherwise creates one. DelayAllocatePages reserves pages without
            // committing them up front.
            return MemoryMappedFile.CreateOrOpen(
                memoryName,
                memorySize,
                MemoryMappedFileAccess.ReadWrite,
                MemoryMappedFileOptions.DelayAllocatePages,
                mmfSecurity,
                HandleInheritability.Inheritable
            );
        }

        #endregion

        #region 读写封装（防溢出、安全防护）

        private static string ReadString(MemoryMappedFile mmf, int memorySize)
        {
            if (mmf == null)
                return string.Empty;

            using (MemoryMappedViewAccessor accessor = mmf.CreateViewAccessor(0, memorySize))
            {
                int length = accessor.ReadInt32(0);
                // Rejects zero, negative or oversized counts, so a fresh zero-filled map or a bad
                // header yields an empty string. A 1024-byte map allows at most 1020 bytes of
                // text.
                if (length <= 0 || length > memorySize - 4)
                    return string.Empty;

                byte[] buffer = new byte[length];
                accessor.ReadArray(4, buffer, 0, length);
                return Encoding.UTF8.GetString(buffer);
            }
        }

        private static void WriteString(MemoryMappedFile mmf, int memorySize, string value)
        {
            if (mmf == null)
                return;

            using (MemoryMappedViewAccessor accessor = mmf.CreateViewAccessor(0, memorySize))
            {
                string content = value ?? string.Empty;
                byte[] buffer = Encoding.UTF8.GetBytes(content);

                // Throws rather than truncating. For example, 1021 UTF-8 bytes into a 1024-byte
                // map fails, while 1020 fits.
                if (buffer.Length > memorySize - 4)
                    throw new InvalidOperationException($"Shared memory value too long for {memorySize}: {buffer.Length} bytes");

                // The header holds the byte count, not the character count. For example, a
                // 3-character Chinese string stores 9.
                accessor.Write(0, buffer.Length);
                accessor.WriteArray(4, buffer, 0, buffer.Length);
            }
        }

        #endregion

        /// <summary>
        /// 释放所有内存映射句柄
        /// </summary>
        private void ReleaseHandles()
        {
            _mmfToken?.Dispose();
            _mmfUsername?.Dispose();
            _mmfLang?.Dispose();
            _mmfLocalPort?.Dispose();

            _mmfToken = null;
            _mmfUsername = null;
            _mmfLang = null;
            _mmfLocalPort = null;
        }
    }
}
