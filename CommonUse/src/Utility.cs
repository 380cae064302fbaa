using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace CommonUse
{
    /// <summary>Structure marshalling and byte-array helpers.</summary>
    public class Utility
    {
        /// <summary>The marshalled (native) bytes of a structure.</summary>
        public static byte[] StructureToByte<T>(T s)
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] bytes = new byte[size];
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(s, p, false);
                Marshal.Copy(p, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
            return bytes;
        }

        /// <summary>A structure read from its marshalled bytes; missing trailing bytes read as zero.</summary>
        public static T ByteToStructure<T>(byte[] b)
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(new byte[size], 0, p, size);
                Marshal.Copy(b, 0, p, Math.Min(b.Length, size));
                return (T)Marshal.PtrToStructure(p, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        /// <summary>Writes the first len marshalled bytes of a structure to p + offset.</summary>
        public static void StructureToIntPtr<T>(T s, IntPtr p, int offset, int len)
        {
            byte[] bytes = StructureToByte(s);
            Marshal.Copy(bytes, 0, IntPtr.Add(p, offset), Math.Min(len, bytes.Length));
        }

        /// <summary>Reinterprets one structure as another of the same native layout.</summary>
        public static TOut StructureToStructure<TIn, TOut>(TIn s)
        {
            return ByteToStructure<TOut>(StructureToByte(s));
        }

        /// <summary>
        /// Gives every null fixed-size array field (MarshalAs SizeConst) of a structure, and of the
        /// structures it holds, an array of its declared length.
        /// </summary>
        public static T InitStructure<T>(T s)
        {
            object o = s;
            InitFields(o);
            return (T)o;
        }

        private static void InitFields(object o)
        {
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                Type t = f.FieldType;
                if (t.IsArray)
                {
                    MarshalAsAttribute m = (MarshalAsAttribute)Attribute.GetCustomAttribute(f, typeof(MarshalAsAttribute));
                    if (m == null || f.GetValue(o) != null)
                        continue;
                    Array a = Array.CreateInstance(t.GetElementType(), m.SizeConst);
                    if (IsStruct(t.GetElementType()))
                    {
                        for (int i = 0; i < a.Length; i++)
                        {
                            object e = a.GetValue(i);
                            InitFields(e);
                            a.SetValue(e, i);
                        }
                    }
                    f.SetValue(o, a);
                }
                else if (IsStruct(t))
                {
                    object v = f.GetValue(o);
                    InitFields(v);
                    f.SetValue(o, v);
                }
            }
        }

        private static bool IsStruct(Type t)
        {
            return t.IsValueType && !t.IsPrimitive && !t.IsEnum && t.Namespace != "System";
        }

        public static byte[] ReadBytesFromPtr(IntPtr p, int len)
        {
            byte[] b = new byte[len];
            Marshal.Copy(p, b, 0, len);
            return b;
        }

        public static double GetDouble(IntPtr p)
        {
            double[] d = new double[1];
            Marshal.Copy(p, d, 0, 1);
            return d[0];
        }

        /// <summary>Adds step to the byte at pos; that byte wraps round and the others stay.</summary>
        public static byte[] Plus1ByteToSpecifyPos(byte[] v, int pos, int step)
        {
            byte[] r = (byte[])v.Clone();
            r[pos] = (byte)(r[pos] + step);
            return r;
        }

        /// <summary>Subtracts step from the byte at pos; that byte wraps round and the others stay.</summary>
        public static byte[] Sub1ByteToSpecifyPos(byte[] v, int pos, int step)
        {
            byte[] r = (byte[])v.Clone();
            r[pos] = (byte)(r[pos] - step);
            return r;
        }

        public static int[] ConvertToInt32<T>(T[] values)
        {
            return values.Select(n => Convert.ToInt32(n)).ToArray();
        }

        public static ushort[] ConvertToUInt16<T>(T[] values)
        {
            return values.Select(n => Convert.ToUInt16(n)).ToArray();
        }

        /// <summary>Copies len bytes; a null dst gets an array just long enough.</summary>
        public static void CopyBytesTo(byte[] src, int src_off, ref byte[] dst, int dst_off, int len)
        {
            if (dst == null)
                dst = new byte[dst_off + len];
            Array.Copy(src, src_off, dst, dst_off, len);
        }

        public static void SetByteArrValue(ref byte[] arr, byte v)
        {
            for (int i = 0; i < arr.Length; i++)
                arr[i] = v;
        }

        public static void ZeroByteArr(ref byte[] arr)
        {
            SetByteArrValue(ref arr, 0);
        }

        /// <summary>ASCII bytes of a string.</summary>
        public static byte[] StringToByteArr(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }

        /// <summary>ASCII text of a byte array, up to its first zero byte.</summary>
        public static string ByteArrToString(byte[] b)
        {
            int len = Array.IndexOf(b, (byte)0);
            return Encoding.ASCII.GetString(b, 0, len < 0 ? b.Length : len);
        }

        /// <summary>The eight bits of each byte, most significant first, e.g. 0x2E gives "00101110".</summary>
        public static string ByteArrayToBinaryString(byte[] b)
        {
            return string.Concat(b.Select(n => Convert.ToString(n, 2).PadLeft(8, '0')));
        }

        /// <summary>A value with only the given bit set.</summary>
        public static uint GenbitNumber(int bit)
        {
            return 1u << bit;
        }

        /// <summary>A big-endian number plus add, in a new array of the same length (carries past the first byte are lost).</summary>
        public static byte[] ByteArrAdded(byte[] b, uint add)
        {
            byte[] r = (byte[])b.Clone();
            ulong carry = add;
            for (int i = r.Length - 1; i >= 0 && carry != 0; i--)
            {
                carry += r[i];
                r[i] = (byte)carry;
                carry >>= 8;
            }
            return r;
        }

        /// <summary>The array without its first element that matches.</summary>
        public static T[] Remove1Element<T>(T[] arr, Predicate<T> match)
        {
            int i = Array.FindIndex(arr, match);
            if (i < 0)
                return arr;
            List<T> l = new List<T>(arr);
            l.RemoveAt(i);
            return l.ToArray();
        }

        /// <summary>Moves the element at index from to index to.</summary>
        public static void RemoveElement<T>(List<T> list, int from, int to)
        {
            T item = list[from];
            list.RemoveAt(from);
            list.Insert(to, item);
        }

        public static string GenerateUniqueString()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
