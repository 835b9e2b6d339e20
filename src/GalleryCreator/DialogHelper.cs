/*
 * Converts the app's MessageButtons and MessageIcon values to their Windows Forms counterparts and
 * back, so views can show Windows Forms message boxes while core code only uses the app's types.
 * Each mapping covers just the members the app's enums define, and any other value throws
 * NotSupportedException.
 */
using System;
using System.Windows.Forms;

namespace GalleryCreator
{
    public static class DialogHelper
    {
        public static MessageBoxButtons ToMessageBoxButtons(MessageButtons buttons)
        {
            // OK and OKCancel are the only MessageButtons members, so the default branch is
            // reached only by a value cast from an integer.
            switch (buttons)
            {
                case MessageButtons.OK:
                    return MessageBoxButtons.OK;
                case MessageButtons.OKCancel:
                    return MessageBoxButtons.OKCancel;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Windows Forms values other than OK and OKCancel, such as YesNo, throw rather than being
        /// mapped to something close.
        /// </summary>
        public static MessageButtons ToMessageButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    return MessageButtons.OK;
                case MessageBoxButtons.OKCancel:
                    return MessageButtons.OKCancel;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// In Windows Forms Stop and Hand share a single value, so both of these cases give the
        /// same result and Hand comes back from ToMessageIcon as Stop.
        /// </summary>
        public static MessageBoxIcon ToMessageBoxIcon(MessageIcon icon)
        {
            switch (icon)
            {
                case MessageIcon.Warning:
                    return MessageBoxIcon.Warning;
                case MessageIcon.Stop:
                    return MessageBoxIcon.Stop;
                case MessageIcon.Hand:
                    return MessageBoxIcon.Hand;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Windows Forms gives Stop, Hand and Error the same value, which a switch could not list
        /// as separate cases; here the Stop test matches all three and returns MessageIcon.Stop, so
        /// Error also maps to Stop.
        /// </summary>
        public static MessageIcon ToMessageIcon(MessageBoxIcon icon)
        {
            if (icon == MessageBoxIcon.Warning)
            {
                return MessageIcon.Warning;
            }
            if (icon == MessageBoxIcon.Stop)
            {
                return MessageIcon.Stop;
            }
            if (icon == MessageBoxIcon.Hand)
            {
                return MessageIcon.Hand;
            }
            throw new NotSupportedException();
        }
    }
}
