/*
 * Stores serialized objects in a file-backed memory-mapped file so that large captures live on
 * disk rather than the managed heap. Create makes a hidden temp file, maps it under the name
 * "cid_bid_pid", and opens two views on it. The first view is an index of 16-byte slots holding
 * each item's start offset and byte length; the second is a stream that starts after the index and
 * receives the data. Append serializes each object to the end of the stream and records its slot.
 * Read seeks through a slot and deserializes. OpenExisting lets another instance attach read-only
 * by the same map name, so Create (or OpenExisting) must come before Append and Read.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

/////////////////////////////////////////////////////////////////////////////
//////
//////  Memory Mapped Files 가 main memory 에서 사용 되는 방법 :
//////
//////  mapped data, direct access: 목적 데이터의 offset = 0 부터 복사 본 data 저장,
//////     복사 본 data 를 통해서 목적 data의 변경 사항 즉시 반영.
//////     시스템 전체에서 사용 가능하고 실행 프로세스 간에 공유도 가능.
//////
//////  mapped data, indirect access: 목적 data의 non-zero offset = 복사 본 data 저장,
//////     복사 본 data 자체는 즉시 반영 되지 않고, 이 관계는 시스템에 따라 다름.
//////		(e.g., main memory 에서 reload 직전에 변경 된 목적 data가 반영됨)
//////		시스템 전체에서 사용 가능하고 실행 프로세스 간에 공유도 가능.
//////
//////  unmapped, direct access: temp file 저장. 삭제/휘발성.
//////		동일한 실행 프로세스 내에서만 공유 가능.
//////
/////////////////////////////////////////////////////////////////////////////

namespace CommonUse
{
	public class MemoryMappedFilesArray
	{
		private ushort	cid_;
		private byte	bid_;
		private byte	pid_;
		private long	max_data_count_;
		/// <summary>
		/// Only used to size the mapping; an item larger than this still fits as long as the total
		/// stays within the mapping.
		/// </summary>
		private long	data_size_;

		private long	data_count_;
		/// <summary>
		/// Stream position where the next item starts, relative to the start of the data stream,
		/// not of the file.
		/// </summary>
		private long	last_append_offset;

		private bool	is_created = false;
		/// <summary>
		/// Set by OpenExisting; makes Append, Clear and Delete return without doing anything.
		/// </summary>
		private bool	read_only = false;

		private string	mapped_file_path_ = string.Empty;

		private MemoryMappedFile		mapped_file;
		private MemoryMappedViewAccessor view_accessor;
		private MemoryMappedViewStream	view_stream;

		public MemoryMappedFilesArray() { }

		public long Count											// 저장(append)된 data 갯수
		{
			get { return data_count_; }
		}

		public object this[int index]									// index() 번째 data 얻기
		{
			get { return Read<object>(index); }
		}

		public bool IsCreated
		{
			get { return is_created; }
		}

		///////////////////////////////////////////////////////////////////////

		public bool Create(ushort cid, byte bid, byte pid, long max_data_count, long data_size)		// MMFile 만들기
		{
			// Same address and sizes as the existing file: keep it and its data instead of
			// recreating it.
			if (is_created == true && cid_ == cid && bid_ == bid && pid_ == pid && max_data_count_ == max_data_count && data_size_ == data_size)
				return true;

			// Closes and removes any previous file first, so a failed Create leaves the instance
			// empty and not created.
			Delete();

			string temp_folder_path = Application.StartupPath + @"\TempFolderForDataSave";	// MMFile 을 만들 임시 폴더 이름을 설정

			if (!Directory.Exists(temp_folder_path))
			{
				Directory.CreateDirectory(temp_folder_path);									// 임시 폴더 생성
				FileAttributes attributes = File.GetAttributes(temp_folder_path);				// 생성하고,
				File.SetAttributes(temp_folder_path, attributes | FileAttributes.Hidden);		// Hidden 설정
			}

			// The millisecond time tag keeps two files for the same cid/bid/pid from having the
			// same name.
			DateTime today_time = DateTime.Now;													// 현재 시간을 인수로 저장하여 Unique 한 MMFile 만들고
			string time_tag = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}",						// HHMMDD 순서로 저장한 다음,  이것을 MMFIle 이름에 추가함
				today_time.Year,
				today_time.Month,
				today_time.Day,
				today_time.Hour,
				today_time.Minute,
				today_time.Second,
				today_time.Millisecond
				);

			mapped_file_path_ = temp_folder_path + @"\" + cid.ToString() + "_" + bid.ToString() + "_" + pid.ToString() + "_" + time_tag + ".tmp";

			// Index of 2 Int64 per item plus room for the data, e.g. 100 items of 512 bytes:
			// 8*(201)+51200 = 52808 bytes.
			Int64 necessary_disk_size = 8 * (max_data_count * 2 + 1) + max_data_count * data_size;
			string drive_name = SysFunction.GetDiscName(mapped_file_path_);
			if (necessary_disk_size > SysFunction.GetHardDiskFreeSpace(drive_name))
				return false;

			cid_ = cid;
			bid_ = bid;
			pid_ = pid;
			max_data_count_ = max_data_count;
			data_size_ = data_size;

			// Must be set before Open, which refuses to run on an instance that is not created.
			is_created = true;

			Open();

			data_count_ = 0;																	// append 된 데이터 갯수 0

			long access_offset = sizeof(Int64);													// Append 후, 각 position 을 계산하고 save 
			for (long i = 0; i < max_data_count_; i++)											// 
			{
				view_accessor.Write(access_offset++, 0);										// data offset, data length
				view_accessor.Write(access_offset++, 0);										// 
			}

			// The stream is newly opened, so this is 0, the start of the data area.
			last_append_offset = view_stream.Position;

			return true;
		}

		public bool IsOpened
		{
			get { return (view_stream != null); }
		}

		public bool Open()
		{
			if (!IsCreated)																		// 만들어 놓은 Instance 가 있는가?
				return false;

			if (IsOpened)																		// 이미 열려 있음
				return true;

			if (view_stream != null)															// 이미 만들어 오픈해서 record
				return false;

			if (mapped_file_path_ == string.Empty)
				return false;

			// Same layout as Create's size check, so the mapping matches what was checked against
			// free disk space.
			Int64 mapped_view_size = (Int64)8 * ((Int64)max_data_count_ * 2 + 1) + (Int64)(max_data_count_ * data_size_);	// Data 최대 저장 가능 갯수

			// The map name has no time tag, so OpenExisting in another process can find it from
			// cid, bid and pid alone.
			mapped_file = MemoryMappedFile.CreateFromFile(
				mapped_file_path_,
				FileMode.OpenOrCreate, 
				cid_.ToString() + "_" + bid_.ToString() + "_" + pid_.ToString(),
				mapped_view_size
				);

			if (mapped_file == null)
				return false;

			view_accessor = mapped_file.CreateViewAccessor();
			if (view_accessor == null)
				return false;

			// The data stream starts after 2*N Int64 index entries (16*N bytes) and takes the rest
			// of the mapping, including its extra 8 bytes.
			long access_offset = sizeof(Int64) * (max_data_count_ * 2);
			view_stream = mapped_file.CreateViewStream(access_offset, mapped_view_size - access_offset);
			if (view_stream == null)
				return false;

			return true;
		}

		/// <summary>
		/// The arguments must match those of the Create that made the map, because they set where
		/// the index ends and the data begins.
		/// </summary>
		public bool OpenExisting(ushort cid, byte bid, byte pid, long max_data_count, long data_size)
		{
			if (IsOpened)																// 이미 열려 있음
				return true;			

			if (view_stream != null)													// 이미 rename or open 해서 record 중
				return false;

			cid_ = cid;
			bid_ = bid;
			pid_ = pid;
			max_data_count_ = max_data_count;
			data_size_ = data_size;
			// data_count_ is not known here, so Read checks indexes against max_data_count_
			// instead.
			read_only = true;

			Int64 mapped_view_size = (Int64)8 * ((Int64)max_data_count_ * 2 + 1) + (Int64)(max_data_count_ * data_size_);	// Data 최대 저장 가능 갯수

			mapped_file = MemoryMappedFile.OpenExisting(
				cid_.ToString() + "_" + bid_.ToString() + "_" + pid_.ToString());

			if (mapped_file == null)
				return false;

			view_accessor = mapped_file.CreateViewAccessor();
			if (view_accessor == null)
				return false;

			long access_offset = sizeof(Int64) * (max_data_count_ * 2);
			view_stream = mapped_file.CreateViewStream(access_offset, mapped_view_size - access_offset);
			if (view_stream == null)
				return false;

			// Set only after every view opened, so a failure leaves the instance reporting not
			// created.
			is_created = true;
			return true;
		}

		public void Close()
		{
			if (!IsCreated)																// 만들어 놓은 Instance 가 없는가?
				return;

			if (!IsOpened)																// 열려져 있지 않음
				return;

			if (view_stream != null)
			{
				view_stream.Close();													// Release memory stream view
				view_stream = null;
			}

			if (view_accessor != null)
			{
				view_accessor.Dispose();												// Release memory view
				view_accessor = null;
			}

			if (mapped_file != null)
			{
				mapped_file.Dispose();													// Release memory map
				mapped_file = null;
			}
		}

		///////////////////////////////////////////////////////////////////////////////////////////
		//
		//		Data 를 memory mapped file 에 저장
		//
		public void Append<T>(T data)
		{
			if (read_only)
				return;

			if (!IsOpened)																// 열려져 있지 않음
				return;

			if (data == null)															// 추가 Data 가 없음
				return;

			// A full array drops the item silently; callers can compare Count before and after.
			if (Count >= max_data_count_)												// 더 이상 저장 못함
				return;

			// Incremented first so that Count - 1 is the slot for this item: the first item uses
			// bytes 0..15 of the index.
			data_count_++;

			long ptr_offset = sizeof(Int64) * (Count - 1) * 2;							// 현재 Data 위치
			view_accessor.Write(ptr_offset, last_append_offset);

			BinaryFormatter formatter = new BinaryFormatter();

			try
			{
				formatter.Serialize(view_stream, data);									// $$$ 파일 쓰기, 에러나면 저장 안 하고 넘어간다.
			}
			catch (Exception)
			{
				// Undo the partial write: the next append starts over at the same offset and this
				// slot is no longer counted.
				view_stream.Position = last_append_offset;
				data_count_--;
				return;
			}

			// Length equals the bytes written, e.g. a stream moving from 0 to 240 stores length
			// 240 next to offset 0.
			view_accessor.Write(ptr_offset + sizeof(Int64), view_stream.Position - last_append_offset);		// update data length

			last_append_offset = view_stream.Position;
		}

		public T Read<T>(int index)														// index 째 data 을 읽기
		{
			if (view_accessor == null)													// memory 자원 사용 못함.
				return default(T);

			if (read_only)
			{
				// In read-only mode, an index that was never written reads a zero slot and
				// deserializes from offset 0.
				if (index < 0 || index > (max_data_count_ - 1))
					return default(T);
			}
			else
			{
				if (Count == 0)																// memory 에 data 없음.
					return default(T);

				if (index < 0 || index > (Count - 1))
					return default(T);
			}

			// 16 bytes per slot, matching the 2 * sizeof(Int64) step that Append uses.
			long ptr_offset = 16 * index;

			Int64 read_offset	= view_accessor.ReadInt64(ptr_offset);						// index 위치에 저장된 data의 시작 offset
			Int64 read_length	= view_accessor.ReadInt64(ptr_offset + sizeof(Int64));		// index 위치에 저장된 data의 길이

			// Saved so that reading does not move the point where the next Append writes.
			long current_access_offset = view_stream.Position;

			view_stream.Position = read_offset;												// method 완료 후 반드시 원래 offset 으로 복구

			T data;
			BinaryFormatter formatter = new BinaryFormatter();

			try
			{
				data = (T)formatter.Deserialize(view_stream);								// $$$ 파일 읽기, 에러나면 null
			}
			catch (Exception)
			{
				data = default(T);
			}

			view_stream.Position = current_access_offset;

			return data;
		}

		public T OneTimeRead<T>(int index)
		{
			// Opens only when no views exist; Close runs in any case, so an instance that was open
			// before the call is closed after it.
			if (view_accessor == null && !Open())										// 열려져 있지 않음
				return default(T);

			T data = Read<T>(index);

			Close();

			return data;
		}

		public void Clear()																// 모든 data 삭제
		{
			if (read_only)
				return;

			// Only the counters are reset; the file keeps its bytes and the next Append writes to
			// index slot 0 again.
			data_count_ = 0;
			last_append_offset = 0;
		}

		public void Delete()															// MMFIle 을 삭제
		{
			// A read-only attachment never deletes a file that another instance owns.
			if (read_only)
				return;

			Close();

			if (mapped_file_path_ != string.Empty)
			{
				// Views are closed first because Windows will not delete a file while it is still
				// mapped.
				File.Delete(mapped_file_path_);											// *.tmp 파일 *** 삭제
			}

			cid_ = 0;
			bid_ = 0;
			pid_ = 0;
			max_data_count_ = 0;
			data_size_ = 0;

			data_count_ = 0;
			last_append_offset = 0;

			mapped_file = null;
			view_accessor = null;
			view_stream = null;
			mapped_file_path_ = string.Empty;

			is_created = false;
		}
	}
}
