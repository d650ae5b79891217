// Example: plays the host for the JSON rows on stdin.
#:project src
#:property PublishAot=false
using MainFormWithIterface;
using Mrx.Plugin;

// Stdin must hold one JSON array of rows, each with a string map s and a number map d.
var rows = System.Text.Json.JsonSerializer.Deserialize<Row[]>(Console.In.ReadToEnd())!;
// Rows with no sizes are left out of the shared Road list.
BuildRoadExtension.Road.AddRange(rows.Select(r => r.d).Where(d => d.Count > 0));
var (flag, draw) = new DrawMethod_TYSy.DrawMethod_TYSyf().DrawMethod();
var ids = new List<ulong>();
foreach (var row in rows)
    draw(row.s, row.d, ids);
foreach (var id in ids)
{
    // In the stub, an id is the polyline's index into Plines.
    var (points, xdata) = CCreateObject.Plines[(int)id];
    Console.WriteLine($"{flag[0]} {id} {string.Join(" ", points.Select(p => $"({p.X:0.###}, {p.Y:0.###}, {p.Z:0.###})"))} {string.Join(" ", xdata)}");
}
record Row(Dictionary<string, string> s, Dictionary<string, double> d);
