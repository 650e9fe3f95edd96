using System;

namespace Instruments
{
    /// <summary>
    /// HitRecord to structure used for Select process 
    /// </summary>
    /// <seealso href="https://www.opengl.org/sdk/docs/man2/xhtml/glSelectBuffer.xml"/>
    public struct HitRecord {
        public uint MinimumDepth;
        public uint MaximumDepth;
        public uint[] Names;

        /// <summary>
        /// Constructs hit records from selection buffer
        /// </summary>
        /// <param name="recordsCount">hits count</param>
        /// <param name="buffer">selection buffer</param>
        /// <returns>constructed Hit records</returns>
        public static HitRecord[] ConstructHitRecords(int recordsCount, uint[] buffer) {
            // Each hit is a name count, a minimum depth, a maximum depth, then that many names.
            // The cursor starts at −1 and is pre-incremented, so it always points at the last word
            // read. Buffer {1, d0, d1, 7} gives one record whose Names is {7}. With a name count
            // of 0, Names stays null.
            int cursor = -1;
            HitRecord[] records = new HitRecord[recordsCount];
            for (int ix = 0; ix < recordsCount; ix++)
            {
                cursor++;
                HitRecord record = new HitRecord();
                UInt32 nameCount = buffer[cursor++];
                record.MinimumDepth = buffer[cursor++];
                record.MaximumDepth = buffer[cursor];
                if (nameCount > 0)
                {
                    record.Names = new UInt32[nameCount];
                    for (int uIx = 0; uIx < nameCount; uIx++)
                    {
                        cursor++;
                        record.Names[uIx] = buffer[cursor];
                    }
                }
                records[ix] = record;
            }
            return records;
        }
    }
}
