/*
 * Reads a byte stream with one byte of lookahead held in bufferedByte. GetNextValaidChar skips
 * zero bytes and returns the nonzero byte read one step earlier. GetBytesChunk gathers bytes until
 * the predicate accepts a nonzero byte, and that byte stays buffered to open the next chunk.
 */
using System;
using System.IO;
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.XtraSpellChecker.Hunspell {
	public class StreamIterator {
		readonly Stream stream;
		int? bufferedByte;
		public StreamIterator(Stream stream) {
			Guard.ArgumentNotNull(stream, "stream");
			this.stream = stream;
		}
		internal Stream Stream { get { return stream; } }
		public virtual int GetNextValaidChar() {
			while (true) {
				int value = stream.ReadByte();
				// At end of stream the pending byte is returned. PopByte clears it, so the next
				// call returns -1.
				if (value < 0)
					return PopByte();
				if (value > 0) {
					if (bufferedByte.HasValue && bufferedByte > 0) {
						int result = PopByte();
						PushByte(value);
						return result;
					}
					PushByte(value);
				}
			}
		}
		public virtual List<byte> GetBytesChunk(Predicate<char> predicate) {
			List<byte> result = new List<byte>();
			if (PeekByte() != -1)
				result.Add((byte)PopByte());
			ExtractBytesChunk(result, predicate);
			return result;
		}
		void ExtractBytesChunk(List<byte> result, Predicate<char> predicate) {
			while (true) {
				int value = stream.ReadByte();
				if (value < 0)
					return;
				if (value > 0) {
					// The matching byte is pushed back rather than added. Zero bytes never end a
					// chunk and are kept in it.
					if (predicate.Invoke((char)value)) {
						PushByte(value);
						return;
					}
				}
				result.Add((byte)value);
			}
		}
		protected internal int PopByte() {
			int result = PeekByte();
			bufferedByte = null;
			return result;
		}
		protected internal void PushByte(int value) {
			bufferedByte = value;
		}
		protected internal int PeekByte() {
			return bufferedByte.HasValue ? bufferedByte.Value : -1;
		}
	}
}
