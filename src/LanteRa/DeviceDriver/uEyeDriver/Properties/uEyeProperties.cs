/*
 * Exposes camera properties through one small interface of range, count, get and set, all working
 * in uint. GetProperty maps a name to an implementation bound to a device, and PixelClock is the
 * only one. PixelClock sends numbered commands to the device object's PixelClock call and throws
 * on any error code. Its derived queries (clocks, index, value) rebuild their data from the driver
 * on each call instead of caching, so they track the device's current answers at the cost of
 * repeated driver calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace LanteRa.DeviceDriver.uEyeDriver.Properties
{
    static partial class uEyeProperties
    {
        public static IProperty GetProperty(uEyeDevice device, string name)
        { 
            // Matching is exact and case-sensitive; any other name, including null, falls through
            // to the throw below.
            switch (name)
            {
                case "PixelClock":       return new PixelClock(device);
            }
            throw new uEyeDeviceDriverUtils.UnknownTypeException();
        }

        public interface IProperty
        {
            uint[] range();
            uint num();
            uint get();
            void set(uint uValue);
        }
        public partial class PixelClock : IProperty
        {
            /// <summary>
            /// Command codes passed to the device's PixelClock call, where one call serves both
            /// reading and writing depending on the code.
            /// </summary>
            private const uint IS_GET_NUMBER_OF_PIXEL_CLOCKS = 1;
            private const uint IS_GET_PIXEL_CLOCK_LIST = 2;
            private const uint IS_GET_PIXEL_CLOCK_INC = 3;
            private const uint IS_GET_PIXEL_CLOCK = 5;
            private const uint IS_SET_PIXEL_CLOCK = 6;

            private uEyeDevice m_device;

            public PixelClock(uEyeDevice device)
            {
                m_device = device;
            }

            public uint get()
            {
                uint uValue = 0;
                return Generic(IS_GET_PIXEL_CLOCK, ref uValue);
            }

            public void set(uint uClock)
            {
                // uClock is passed by ref, but Generic works on its own copy, so the caller's
                // variable is never changed.
                Generic(IS_SET_PIXEL_CLOCK, ref uClock);
            }

            public uint num()
            {
                uint uValue = 0;
                
                return Generic(IS_GET_NUMBER_OF_PIXEL_CLOCKS, ref uValue);
            }
            
            public uint[] range()
            {
                // The driver fills three values into one buffer; callers pick the minimum and
                // increment using uEyeDeviceDriverUtils.RANGE indices.
                return GenericArray(IS_GET_PIXEL_CLOCK_INC, 3);
            }

            public uint[] list()
            {
                // The buffer is sized by a fresh num() query, so the driver is asked for exactly
                // that many entries.
                return GenericArray(IS_GET_PIXEL_CLOCK_LIST, num());
            }

            public uint[] clocks()
            {
                if (has_list())
                    return list();

                // In the stepped case each value is minimum + i * increment, so minimum 10,
                // increment 5 and three clocks give 10, 15, 20. num() and range() are queried from
                // the driver again on every loop pass.
                uint[] uClocks = new uint[num()];

                for (uint i = 0; i < num(); i++)
                    uClocks[i] = range()[(int)uEyeDeviceDriverUtils.RANGE.MIN] + i * range()[(int)uEyeDeviceDriverUtils.RANGE.INC];

                return uClocks;
            }

            public uint[] rclocks()
            {
                List<uint> clockList = new List<uint>(clocks());
                clockList.Reverse();
                return clockList.ToArray();
            }

            public bool has_list()
            {
                // An increment of zero is taken to mean the clocks cannot be stepped and must be
                // read as an explicit list.
                return (range()[(int)uEyeDeviceDriverUtils.RANGE.INC] == 0); 
            }

            public int index()
            {
                // Linear search that calls clocks() and get() again on each pass. If the current
                // clock is not among the values, IndexErrorException is thrown.
                for (int i = 0; i < num(); i++)
                    if (clocks()[i] == get())
                        return i;
                    
                throw new uEyeDeviceDriverUtils.IndexErrorException();
            }

            public int rindex()
            {
                // Gives the position of the current clock in rclocks(); with four clocks and index
                // 1 this yields 2.
                return (int)num() - index() - 1;
            }

            public uint value(int index)
            {
                // There is no bounds check here; an index outside 0..num()-1 throws from the array
                // access.
                return clocks()[index];
            }

            unsafe private uint Generic(uint cmd, ref uint input)
              {
                // The driver reads and writes through a pointer to this local copy, so the return
                // value is whatever the driver left there.
                uint uValue = input;
                IntPtr pInput = (IntPtr)(&uValue);
          
                uEyeDeviceDriverUtils.Utils.THROW_IF_ERROR(m_device.Get_uEyeObject().PixelClock(cmd, pInput, (uint)sizeof(uint)));
          
                return uValue;
              }

            /// <summary>
            /// Lets the driver fill count values in one buffer and returns them. Any error code
            /// throws.
            /// </summary>
            unsafe private uint[] GenericArray(uint cmd, uint count)
            {
                uint[] uValues = new uint[count];
                // The array is pinned only while the driver call runs, and the byte size passed is
                // count times four.
                fixed (uint* pValues = uValues)
                {
                    uEyeDeviceDriverUtils.Utils.THROW_IF_ERROR(m_device.Get_uEyeObject().PixelClock(cmd, (IntPtr)pValues, count * (uint)sizeof(uint)));
                }
                return uValues;
            }
        }
    }
}
