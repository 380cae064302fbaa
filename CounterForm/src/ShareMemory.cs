using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using Microsoft.Win32.SafeHandles;

namespace CounterForm
{
    /// <summary>
    /// File mapping calls behind the chart lines' backing files (PerPortChartData.LineData), in
    /// the shape of the Win32 ones and done with managed memory-mapped files. A mapping handle
    /// and a view address are handed out as IntPtr and taken back by UnmapViewOfFile and
    /// CloseHandle.
    /// </summary>
    public static class ShareMemory
    {
        public const uint PAGE_READWRITE = 0x04;
        public const uint FILE_MAP_WRITE = 0x0002;
        public const uint FILE_MAP_READ = 0x0004;

        private static readonly Dictionary<IntPtr, MemoryMappedFile> maps_ = new Dictionary<IntPtr, MemoryMappedFile>();
        private static readonly Dictionary<IntPtr, MemoryMappedViewAccessor> views_ = new Dictionary<IntPtr, MemoryMappedViewAccessor>();
        private static long next_handle_ = 1;

        /// <summary>Sizes are rounded up to this; the mapping needs more than 4 KB.</summary>
        public static uint GetPartitionsize()
        {
            return 64 * 1024;
        }

        /// <summary>Maps the open file hFile, grown to the given size; IntPtr.Zero on failure.</summary>
        public static IntPtr CreateFileMapping(IntPtr hFile, IntPtr lpAttributes, uint flProtect, int dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName)
        {
            try
            {
                FileStream fs = new FileStream(new SafeFileHandle(hFile, false), FileAccess.ReadWrite);
                long capacity = ((long)dwMaximumSizeHigh << 32) | dwMaximumSizeLow;
                if (fs.Length < capacity)
                {
                    fs.SetLength(capacity);
                }
                MemoryMappedFile map = MemoryMappedFile.CreateFromFile(fs, null, capacity, MemoryMappedFileAccess.ReadWrite, null, HandleInheritability.None, false);
                lock (maps_)
                {
                    IntPtr handle = new IntPtr(next_handle_++);
                    maps_.Add(handle, map);
                    return handle;
                }
            }
            catch (Exception)
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>The address of a view of the mapping; a length of 0 maps all of it.</summary>
        public static IntPtr MapViewOfFile(IntPtr hFileMappingObject, uint dwDesiredAccess, int dwFileOffsetHigh, int dwFileOffsetLow, int dwNumberOfBytesToMap)
        {
            lock (maps_)
            {
                MemoryMappedFile map;
                if (!maps_.TryGetValue(hFileMappingObject, out map))
                {
                    return IntPtr.Zero;
                }
                long offset = ((long)dwFileOffsetHigh << 32) | (uint)dwFileOffsetLow;
                MemoryMappedViewAccessor view = map.CreateViewAccessor(offset, dwNumberOfBytesToMap, MemoryMappedFileAccess.ReadWrite);
                IntPtr address = new IntPtr(view.SafeMemoryMappedViewHandle.DangerousGetHandle().ToInt64() + view.PointerOffset);
                views_[address] = view;
                return address;
            }
        }

        public static bool UnmapViewOfFile(IntPtr lpBaseAddress)
        {
            lock (maps_)
            {
                MemoryMappedViewAccessor view;
                if (!views_.TryGetValue(lpBaseAddress, out view))
                {
                    return false;
                }
                views_.Remove(lpBaseAddress);
                view.Dispose();
                return true;
            }
        }

        public static bool CloseHandle(IntPtr hObject)
        {
            lock (maps_)
            {
                MemoryMappedFile map;
                if (!maps_.TryGetValue(hObject, out map))
                {
                    return false;
                }
                maps_.Remove(hObject);
                map.Dispose();
                return true;
            }
        }
    }
}
