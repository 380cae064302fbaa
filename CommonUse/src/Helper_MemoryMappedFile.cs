/*
 * Wraps a file-backed memory map with two views over it. The stream view's Position is exposed as
 * Offset and is used by the generic struct Read and Write. The accessor view is used by the
 * byte-array Read and Write at the start of the view. Open, or Create, which makes the same call,
 * has to succeed before any read or write, because those members use the views directly. Close
 * disposes the views and the map but keeps the file and its path; Release also deletes the file.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace CommonUse
{
    public class Helper_MemoryMappedFile
    {
        private string mapped_file_path_ = string.Empty;

        private MemoryMappedFile mapped_file;
        private MemoryMappedViewAccessor view_accessor;
        private MemoryMappedViewStream view_stream;

        public bool Create(string file_path_name, long capacity)
        {
            return Open(file_path_name, capacity);
        }

        public bool IsOpened
        {
            // Only the stream is checked, so the object counts as open only once Open has
            // completed its last step.
            get { return (view_stream != null); }
        }

        // Create mapped file
        public bool Open(string file_path_name, long capacity)
        {
            if (IsOpened) { return true; }

            if (view_stream != null) 
            { 
                return false; 
            }

            if (file_path_name == string.Empty) 
            { 
                return false; 
            }

            // CreateFromFile with OpenOrCreate reuses an existing file or makes a new one.
            // Capacity sets the map size in bytes and grows the file if it is larger; a capacity
            // of 0 uses the existing file's size.
            mapped_file_path_ = file_path_name;

            // newly created map with capacity
            mapped_file = MemoryMappedFile.CreateFromFile(mapped_file_path_, System.IO.FileMode.OpenOrCreate, null, capacity);
            if (mapped_file == null)
            {
                return false;
            }

            // Open view accessor
            view_accessor = mapped_file.CreateViewAccessor();
            if (view_accessor == null)
            {
                return false;
            }

            // Create stream
            view_stream = mapped_file.CreateViewStream();
            if (view_stream == null)
            {
                return false;
            }

            return true;
        }

        // Close mapped file
        public bool Close()
        {
            if (!IsOpened) { return false; }

            if (view_stream != null)
            {
                // Disposal goes from the views down to the map that owns them.
                view_stream.Close();
                view_stream = null;
            }
			
            if (view_accessor != null)
            {
                view_accessor.Dispose();
                view_accessor = null;
            }

            if (mapped_file != null)
            {
                mapped_file.Dispose();
                mapped_file = null;
            }

            return true;
        }

        public bool Release()
        {
            //Close file and delete file
            Close();

            if(mapped_file_path_ != string.Empty)
            {
                // The path is cleared after the delete, so a second Release finds an empty path
                // and deletes nothing.
                File.Delete(mapped_file_path_);
            }


            this.mapped_file = null;
            this.view_accessor = null;
            this.view_stream = null;


            this.mapped_file_path_ = string.Empty;

            return true;
        }

        public long Offset
        {
            get
            {
                if (view_stream == null) { return 0; }
                return view_stream.Position;
            }
            set
            {
                // Unlike the getter, the setter needs an open map.
                view_stream.Position = value;
            }
        }

        public bool Read<T>(out T res) where T : struct
        {
            try
            {
                // Marshal.SizeOf gives the unmanaged size of T. A struct with Pack = 1 reads
                // exactly its field bytes, for example 16 for a pcap record header.
                byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
                // A short read at the end of the view returns a default T and false, so callers
                // can loop until the data runs out.
                if (view_stream.Read(bytes, 0, bytes.Length) != bytes.Length)
                {
                    res = new T();
                    return false;
                }

                // Pinning stops the buffer from moving while PtrToStructure copies the bytes into
                // T. The finally block frees the pin even if marshalling throws.
                GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                try
                {
                    res = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
                }
                finally
                {
                    handle.Free();
                }
            }
            catch (Exception)
            {
                res = new T();
                return false;
            }
            return true;
        }


        public bool Read(byte[] buffer)
        {
            // Always reads from byte 0 of the view through the accessor and fills the whole
            // buffer; Offset is neither used nor moved.
            view_accessor.ReadArray(0, buffer, 0, buffer.Length);
            return true;
        }

        public bool Write<T>(T data) where T : struct
        {
            try
            {
                byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
                GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                try
                {
                    Marshal.StructureToPtr(data, handle.AddrOfPinnedObject(), false);
                }
                finally
                {
                    handle.Free();
                }

                // The bytes go at the current Offset, which then moves forward by the size of T.
                view_stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception)
            {
                return false;
            }
            return true;

        }

        public bool Write(byte[] buffer)
        {
            // Writes at byte 0 of the view whatever Offset is, and Offset does not move.
            view_accessor.WriteArray(0, buffer, 0, buffer.Length);
            return true;
        }
        
    }
}
