/*
 * Extension helpers for List<Point> that compare points by X and Y, not by reference. They let
 * lists be searched, queried for the lowest F, and pruned by coordinate. Get returns the stored
 * instance, so changes to it affect the list's element.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace com.rg.VeldeTor
{
    public static class ListHelper
    {
        public static bool Exists(this List<Point> points, Point point)
        {
            foreach (Point p in points)
            {
                if (p.X == point.X && (p.Y == point.Y))
                {
                    return true;
                }
            }
    
            return false;
        }
        
        public static bool Exists(this List<Point> points, int x, int y)
        {
            foreach (Point p in points)
            {
                if (p.X == x && (p.Y == y))
                {
                    return true;
                }
            }
    
            return false;
        }
        
        /// <summary>
        /// Sorts a copy by F and returns the first element, which is the earliest on ties because
        /// OrderBy is stable. An empty list throws.
        /// </summary>
        public static Point MinPoint(this List<Point> points)
        {
            points = points.OrderBy(p => p.F).ToList();
            return points[0];
        }
        
        public static Point Get(this List<Point> points, Point point)
        {
            foreach (Point p in points)
            {
                if (p.X == point.X && (p.Y == point.Y))
                {
                    return p;
                }
            }
    
            return null;
        }
        
        /// <summary>
        /// Removes points whose X and Y match by calling List.Remove on the matched element.
        /// </summary>
        public static void Remove(this List<Point> points, int x, int y)
        {
            for (int i = 0; i < points.Count; i++)
            {
                if (points[i].X == x && points[i].Y == y)
                {
                    points.Remove(points[i]);
                }
            }
        }
    }
}
