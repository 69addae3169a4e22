// Stand-in for the native DSL m[i/o] engine's DataContainer class (namespace DSL): frequency/value
// pairs in one unit, in unmanaged memory (Marshal.AllocHGlobal), freed by DeletingDestructor.
using System;
using System.Runtime.InteropServices;

namespace DSL
{
    public unsafe struct DataContainer
    {
        public enum Units
        {
            dbHL,
            dbSPL,
            dbvHL,
            dbvSPL,
            Gain
        }

        Units units;
        int count;
        double* frequencies;
        double* values;

        /// <summary>
        /// One block holds the container and its two arrays; the values start at zero.
        /// </summary>
        public static DataContainer* New(Units units, int count)
        {
            int size = sizeof(DataContainer) + 2 * count * sizeof(double);
            DataContainer* data = (DataContainer*)Marshal.AllocHGlobal(size);
            byte* block = (byte*)data;
            for (int i = 0; i < size; i++)
                block[i] = 0;
            data->units = units;
            data->count = count;
            data->frequencies = (double*)(data + 1);
            data->values = data->frequencies + count;
            return data;
        }

        public int GetCount()
        {
            return count;
        }

        public void SetValue(int index, double frequency, double value)
        {
            frequencies[index] = frequency;
            values[index] = value;
        }

        public double GetFrequency(int index)
        {
            return frequencies[index];
        }

        public double GetValue(int index)
        {
            return values[index];
        }

        /// <summary>
        /// Bit 0 of flags frees the container's memory, as a C++ deleting destructor does.
        /// </summary>
        public void DeletingDestructor(uint flags)
        {
            if ((flags & 1U) != 0)
            {
                fixed (DataContainer* self = &this)
                    Marshal.FreeHGlobal((IntPtr)self);
            }
        }
    }
}
