/*
 * Draws a closed profile sized, rotated and placed from d, tags it with every s and d entry as
 * extended data and appends its id to tempIds; an empty d defers to BuildRoad instead.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;
namespace DrawMethod_TYSy
{
    public class DrawMethod_TYSyf : IDrawMethod
    {
        public (string[] flag, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod() =>
            (new string[] { "TYSyf" }, Draw);
        private void Draw(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            // Keys below are read by indexer, so a non-empty d missing H1, W1, LYSW, x, y, z or
            // either angle throws.
            if (d.Count == 0)
            {
                BuildRoadExtension.BuildRoad(this, tempIds);
                return;
            }
            var rsh = d["H1"];
            var rsw = d["W1"];
            var lyH1 = d.ContainsKey("LYH1") ? d["LYH1"] : 0.12;
            var lyH2 = d.ContainsKey("LYH2") ? d["LYH2"] : 0.18;
            var lyW = d["LYSW"];
            var cx = d["x"];
            var cy = d["y"];
            var cz = d["z"];
            var ang = d["北偏角"];
            // 北偏角 is used as given, while 右偏角 is converted from degrees.
            var ang1 = d["右偏角"] * Math.PI / 180;
            // Profile lies in the XZ plane: H1=1 with default LYH1 and LYH2 spans z -1.18 to
            // -0.88, with a 0.08 by 0.04 corner cut at x=W1.
            var jsqPoints = new Point[]
{
                new Point(rsw,0,-rsh-lyH2),
                new Point(rsw,0,-rsh+lyH1-0.04),
                new Point(rsw-0.08,0,-rsh+lyH1),
                new Point(rsw-lyW,0,-rsh+lyH1),
                new Point(rsw-lyW,0,-rsh-lyH2)
};
            var id = CCreateObject.CreatePline(ref jsqPoints[0], jsqPoints.Length, true);
            CCreateObject.ObjectTransform_Z(id, ang + ang1 - Math.PI / 2);
            // Rotation runs first so it turns about the origin before the move.
            CCreateObject.ObjectMove(id, default(Point), new Point(cx, cy, cz));
            foreach (var item in s)
                Tools.AddXData(id, item.Key, item.Value);
            foreach (var item in d)
                Tools.AddXData(id, item.Key, item.Value.ToString());
            tempIds.Add(id);
        }
    }
}
