using System;

// Plays Unity's part: loads both scenes, then turns each typed line into a touch, tilt or physics
// event, runs one frame and prints the state.
Sahneler sahneler = new Sahneler();
Console.WriteLine(sahneler.Durum());
for (string satir; (satir = Console.ReadLine()) != null;)
{
    Console.WriteLine("> " + satir);
    sahneler.Satir(satir);
    Console.WriteLine(sahneler.Durum());
}
