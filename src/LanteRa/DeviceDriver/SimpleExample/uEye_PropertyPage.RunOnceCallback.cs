/*
 * Declares a private nested delegate type, taking checked and enabled flags, inside the property
 * page form.
 */
using System;
using System.Windows.Forms;

namespace LanteRa.DeviceDriver.SimpleExample
{
    public partial class uEye_PropertyPage : Form
    {
        delegate void SetRunOnceCallback(Boolean bChecked, Boolean bEnabled);
    } // uEye_PropertyPage
} // namespace
