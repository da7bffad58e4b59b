/*
 * Gives the tests a controller by creating an SDL virtual joystick and setting its buttons and
 * axes directly. The static constructor installs an import resolver, so the DllImport calls bind
 * to the SDL2 library in the test output's runtimes folder or fall back to the system soname.
 * Attach must run before Set or Axis, because both write to the handle it stores, and every caller
 * shares that one handle.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework.Input;

namespace Combat_tanks.Tests
{
    /// <summary>
    /// A game controller attached through SDL's virtual joystick, in the SDL library that MonoGame loaded.
    /// </summary>
    static class VirtualPad
    {
        const string Sdl = "SDL2";
        /// <summary>
        /// Holds the joystick opened by Attach; it stays IntPtr.Zero until Attach runs.
        /// </summary>
        static IntPtr handle;

        static VirtualPad()
        {
            // The resolver handles every DllImport in this assembly and ignores the name asked
            // for. It tries the current runtime identifier's folder, then the linux-x64 folder,
            // then the bare soname, and returning IntPtr.Zero lets the runtime's default lookup
            // take over.
            NativeLibrary.SetDllImportResolver(typeof(VirtualPad).Assembly, (name, assembly, path) =>
            {
                string bundled = Path.Combine(AppContext.BaseDirectory, "runtimes", RuntimeInformation.RuntimeIdentifier, "native", "libSDL2-2.0.so.0");
                string shipped = Path.Combine(AppContext.BaseDirectory, "runtimes", "linux-x64", "native", "libSDL2-2.0.so.0");
                foreach (string candidate in new[] { bundled, shipped, "libSDL2-2.0.so.0" })
                    if (NativeLibrary.TryLoad(candidate, out IntPtr lib))
                        return lib;
                return IntPtr.Zero;
            });
        }

        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        /// <summary>Attaches the controller; MonoGame sees it as PlayerIndex.One a frame later.</summary>
        public static void Attach()
        {
            // Type 1 is SDL_JOYSTICK_TYPE_GAMECONTROLLER. Six axes match SDL's controller axes,
            // and 15 buttons cover indices 0 to 14, which Set uses.
            int index = SDL_JoystickAttachVirtual(1, 6, 15, 0);
            handle = SDL_JoystickOpen(index);
            if (handle == IntPtr.Zero)
                throw new InvalidOperationException("SDL gave no virtual controller");
        }

        public static void Set(Buttons button, bool down)
        {
            // The numbers follow SDL_GameControllerButton order, where 5 is GUIDE and 7 to 10 are
            // the stick and shoulder buttons; any button not listed throws.
            int number = button switch
            {
                Buttons.A => 0, Buttons.B => 1, Buttons.X => 2, Buttons.Y => 3, Buttons.Back => 4,
                Buttons.Start => 6, Buttons.DPadUp => 11, Buttons.DPadDown => 12,
                Buttons.DPadLeft => 13, Buttons.DPadRight => 14,
                _ => throw new ArgumentOutOfRangeException(nameof(button))
            };
            SDL_JoystickSetVirtualButton(handle, number, (byte)(down ? 1 : 0));
        }

        /// <summary>Axis numbers as SDL_GameControllerAxis: 0/1 left stick, 2/3 right stick (SDL's Y points down),
        /// 4/5 triggers (-32768 released, 32767 fully pressed).</summary>
        public static void Axis(int axis, short value)
        {
            // The value goes to SDL unchanged; for example, MenuTests tilts the left stick with
            // ±20000 on axis 1.
            SDL_JoystickSetVirtualAxis(handle, axis, value);
        }
    }
}
