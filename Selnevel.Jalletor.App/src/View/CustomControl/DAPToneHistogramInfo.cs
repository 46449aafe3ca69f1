/*
 * Holds the editing state of a tone-curve histogram: which border line is selected, what the mouse
 * is over, curve and point coordinates in absolute and ratio form, and the four border lines.
 * Clone returns a copy whose four lists are new lists, so changing the copy's lists leaves the
 * original's lists as they are.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    public class DAPToneHistogramInfo
    {
        /// <summary>選択された線の種類</summary>
        public SelectedLineType SelectedLine { get; set; }

        /// <summary>
        /// The second four names are aliases that share the values of the first four, e.g. InputMin
        /// equals Left and OutputMax equals Top, so a switch cannot have separate cases for both
        /// names of one value.
        /// </summary>
        public enum SelectedLineType
        {
            Top,
            Buttom,
            Left,
            Right,
            InputMin = Left,
            InputMax = Right,
            OutputMin = Buttom,
            OutputMax = Top
        }

        /// <summary>選択されてマウスオーバーしている対象</summary>
        public MoveTargetType MoveTarget { get; set; }

        public enum MoveTargetType
        {
            None,
            Line,
            Point
        }

        /// <summary>補助線の始点</summary>
        public List<Point> CurveStartPoint { get; private set; }

        /// <summary>補助線の終点</summary>
        public List<Point> CurveEndPoint { get; private set; }

        /// <summary>ポイントの座標</summary>
        public List<Point> PointList { get; private set; }
       
        /// <summary>ポイントの座標(相対値)</summary>
        public List<PointF> PointRatioList { get; private set; }

        /// <summary>Bezier制御点</summary>
        public Point[] ToneCurvePointList { get; set; }

       
        /// <summary>選択されてるポイントのインデックス</summary>
        public int SelectedPointIndex { get; set; }

        /// <summary>
        /// Each border line is stored as its two end points.
        /// </summary>
        public Tuple<Point, Point> LineTop { get; set; }
        public Tuple<Point, Point> LineButtom { get; set; }
        public Tuple<Point, Point> LineLeft { get; set; }
        public Tuple<Point, Point> LineRight { get; set; }

        public DAPToneHistogramInfo()
        {
            // The start and end lists begin with four empty points each, so indexes 0 to 3 can be
            // read before any are set.
            CurveStartPoint = new List<Point> { Point.Empty, Point.Empty, Point.Empty, Point.Empty };
            CurveEndPoint = new List<Point> { Point.Empty, Point.Empty, Point.Empty, Point.Empty };
            PointList = new List<Point>();
            PointRatioList = new List<PointF>();
        }

        public DAPToneHistogramInfo Clone()
        {
            // MemberwiseClone copies the reference fields as they are, so ToneCurvePointList and
            // the line tuples stay shared with the original until they are replaced.
            var newObj = this.MemberwiseClone() as DAPToneHistogramInfo;

            var newStartList = new List<Point>();
            var newEndtList = new List<Point>();
            var newPointList = new List<Point>();
            var newPointRatioList = new List<PointF>();

            // Point and PointF are structs, so copying each entry into a new list gives lists that
            // are independent of the original's.
            this.CurveStartPoint.ForEach(p => newStartList.Add(p));
            this.CurveEndPoint.ForEach(p => newEndtList.Add(p));
            this.PointList.ForEach(p => newPointList.Add(p));
            this.PointRatioList.ForEach(p => newPointRatioList.Add(p));

            newObj.CurveStartPoint = newStartList;
            newObj.CurveEndPoint = newEndtList;
            newObj.PointList = newPointList;
            newObj.PointRatioList = newPointRatioList;

            return newObj;
        }
    }
}
