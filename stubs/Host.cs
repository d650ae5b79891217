// Stand-in for the host program and its CAD system.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[] flag, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }
    public static class BuildRoadExtension
    {
        public static readonly List<Dictionary<string, double>> Road = new();
        public static void BuildRoad(this IDrawMethod method, List<ulong> ids) =>
            Road.ForEach(row => method.DrawMethod().Item2(new(), row, ids));
    }
}
namespace Mrx.Plugin
{
    public record struct Point(double X, double Y, double Z);
    public static class CCreateObject
    {
        public static readonly List<(Point[] Points, Dictionary<string, string> XData)> Plines = new();
        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            Plines.Add((MemoryMarshal.CreateSpan(ref first, count).ToArray(), new()));
            return (ulong)Plines.Count - 1;
        }
        public static void ObjectTransform_Z(ulong id, double angle) =>
            Each(id, p => new Point(p.X * Math.Cos(angle) - p.Y * Math.Sin(angle), p.X * Math.Sin(angle) + p.Y * Math.Cos(angle), p.Z));
        public static void ObjectMove(ulong id, Point from, Point to) =>
            Each(id, p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z));
        static void Each(ulong id, Converter<Point, Point> map) =>
            Array.ConvertAll(Plines[(int)id].Points, map).CopyTo(Plines[(int)id].Points, 0);
    }
    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => CCreateObject.Plines[(int)id].XData[key] = value;
    }
}
