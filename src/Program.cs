/*
 * Entry point: creates MyGame, runs it, and disposes it once Run returns.
 */
using System;

namespace Cleaner {
    internal static class Program {
        [STAThread]
        static void Main(string[] args) {
            using (MyGame game = new MyGame()) {
                game.Run();
            }
        }
    }
}
