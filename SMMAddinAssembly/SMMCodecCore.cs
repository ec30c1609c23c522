/*
 * Encrypts or decrypts text with a version string by calling a native codec library, picking the
 * x64 or x86 build from the process's pointer size. Encrypt and Decrypt both go through Transform,
 * which binds the chosen library's entry points as delegates and passes them to CallNative.
 * CallNative copies both strings into zero-terminated UTF-8 buffers, calls the codec, reads the
 * returned string with ReadUtf8String, and releases it with the same library's free function. Null
 * or empty input, a missing library and a library of the wrong architecture all yield an empty
 * string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SMMAddinAssembly
{
    public static class SMMCodecCore
    {
        public static string Encrypt(string plainText, string ver)
        {
            return Transform(plainText, ver, true);
        }

        public static string Decrypt(string cipherText, string ver)
        {
            return Transform(cipherText, ver, false);
        }

        private static string Transform(string text, string version, bool encrypt)
        {
            // Either argument being null or empty returns an empty string before any native
            // library is loaded, so callers cannot tell this case from a failed call.
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(version)) return string.Empty;

            string result;
            try
            {
                // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, and the loaded
                // library must match that, or loading raises BadImageFormatException, handled
                // below.
                if (IntPtr.Size == 8)
                {
                    SMMCodecCore.CodecFunction codec64 = encrypt ? new SMMCodecCore.CodecFunction(SMMCodecCore.NativeX64.Encrypt) : new SMMCodecCore.CodecFunction(SMMCodecCore.NativeX64.Decrypt);
                    // The free function comes from the same library as the codec, so the library
                    // that allocated the result also releases it.
                    result = CallNative(text, version, codec64, new SMMCodecCore.FreeFunction(SMMCodecCore.NativeX64.StringFree));
                }
                else
                {
                    SMMCodecCore.CodecFunction codec32 = encrypt ? new SMMCodecCore.CodecFunction(SMMCodecCore.NativeX86.Encrypt) : new SMMCodecCore.CodecFunction(SMMCodecCore.NativeX86.Decrypt);
                    result = CallNative(text, version, codec32, new SMMCodecCore.FreeFunction(SMMCodecCore.NativeX86.StringFree));
                }
            }
            catch (DllNotFoundException)
            {
                result = string.Empty;
            }
            catch (BadImageFormatException)
            {
                result = string.Empty;
            }

            return result;
        }

        private static string CallNative(string text, string version, CodecFunction codec, FreeFunction free)
        {
            byte[] textBytes = Encoding.UTF8.GetBytes(text);
            byte[] versionBytes = Encoding.UTF8.GetBytes(version);
            // Each buffer gets one extra byte for the zero terminator; for "abc" the three UTF-8
            // bytes fill offsets 0 to 2 and offset 3 is set to 0.
            IntPtr textBuffer = Marshal.AllocHGlobal(textBytes.Length + 1);
            IntPtr versionBuffer = Marshal.AllocHGlobal(versionBytes.Length + 1);
            string result;
            try
            {
                Marshal.Copy(textBytes, 0, textBuffer, textBytes.Length);
                Marshal.WriteByte(textBuffer, textBytes.Length, 0);
                Marshal.Copy(versionBytes, 0, versionBuffer, versionBytes.Length);
                Marshal.WriteByte(versionBuffer, versionBytes.Length, 0);
                IntPtr resultBuffer = codec(textBuffer, versionBuffer);
                // A null pointer from the codec gives an empty result and is never passed to the
                // free function.
                if (resultBuffer == IntPtr.Zero) result = string.Empty;
                else
                {
                    try
                    {
                        result = ReadUtf8String(resultBuffer);
                    }
                    finally
                    {
                        // Freeing in finally releases the native result even if decoding it
                        // throws.
                        free(resultBuffer);
                    }
                }
            }
            finally
            {
                // Both input buffers are freed whether the codec call and decoding succeed or
                // throw.
                Marshal.FreeHGlobal(textBuffer);
                Marshal.FreeHGlobal(versionBuffer);
            }
            return result;
        }

        private static string ReadUtf8String(IntPtr pointer)
        {
            int length = 0;
            // Counts bytes up to the first zero, so length is in UTF-8 bytes, not characters.
            while (Marshal.ReadByte(pointer, length) != 0)
            {
                length++;
            }
            if (length == 0) return string.Empty;
            byte[] array = new byte[length];
            Marshal.Copy(pointer, array, 0, length);
            return Encoding.UTF8.GetString(array);
        }

        private static class NativeX64
        {
            private const string LibraryName = "smm_codec_core.x64.dll";

            [DllImport("smm_codec_core.x64.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, EntryPoint = "smm_codec_encrypt")]
            public static extern IntPtr Encrypt(IntPtr p0, IntPtr p1);

            [DllImport("smm_codec_core.x64.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, EntryPoint = "smm_codec_decrypt")]
            public static extern IntPtr Decrypt(IntPtr p0, IntPtr p1);

            [DllImport("smm_codec_core.x64.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, EntryPoint = "smm_codec_string_free")]
            public static extern void StringFree(IntPtr p0);
        }

        private delegate void FreeFunction(IntPtr p0);

        private static class NativeX86
        {
            private const string LibraryName = "smm_codec_core.x86.dll";

            [DllImport("smm_codec_core.x86.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, EntryPoint = "smm_codec_encrypt")]
            public static extern IntPtr Encrypt(IntPtr p0, IntPtr p1);

            [DllImport("smm_codec_core.x86.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, EntryPoint = "smm_codec_decrypt")]
            public static extern IntPtr Decrypt(IntPtr p0, IntPtr p1);

            [DllImport("smm_codec_core.x86.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, EntryPoint = "smm_codec_string_free")]
            public static extern void StringFree(IntPtr p0);
        }

        /// <summary>
        /// Shape shared by both libraries' encrypt and decrypt entry points: two pointers to
        /// zero-terminated UTF-8 strings in, a library-owned result pointer out.
        /// </summary>
        private delegate IntPtr CodecFunction(IntPtr p0, IntPtr p1);
    }
}
