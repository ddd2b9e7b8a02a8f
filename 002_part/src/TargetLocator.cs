/*
 * Each frame, projects four target transforms into viewport space and shifts them so the screen
 * center is the origin. It solves the intersection of the diagonals P1 to P3 and P2 to P4 as
 * CenterX and CenterY. It then derives further points through reflection about that center and
 * stores two ratios, scaled by 640, in duzina and visina.
 */
using System;
using UnityEngine;

[Serializable]
public class TargetLocator : MonoBehaviour
{
    public Vector3 ViewportPosition1;

    public float GainK1;

    public float GainK2;

    public float OffsetN1;

    public float OffsetN2;

    public Transform target1;

    public Transform target2;

    public Transform target3;

    public Transform target4;

    public float visina;

    public float duzina;

    public float horx;

    public float CenterX;

    public float CenterY;

    public virtual void Update()
    {
        this.ViewportPosition1 = this.GetComponent<Camera>().WorldToViewportPoint(this.target1.position);
        var P2 = this.GetComponent<Camera>().WorldToViewportPoint(this.target2.position);
        var P3 = this.GetComponent<Camera>().WorldToViewportPoint(this.target3.position);
        var P4 = this.GetComponent<Camera>().WorldToViewportPoint(this.target4.position);
        var ar = Screen.width / Screen.height;
        var x1 = this.ViewportPosition1.x - 0.5f;
        var y1 = this.ViewportPosition1.y - 0.5f;
        var x2 = P2.x - 0.5f;
        var y2 = P2.y - 0.5f;
        var x3 = P3.x - 0.5f;
        var y3 = P3.y - 0.5f;
        var x4 = P4.x - 0.5f;
        var y4 = P4.y - 0.5f;
        var x5 = -0.5f;
        var y5 = -0.5f;
        // This is the y-coordinate where line P1 to P3 meets line P2 to P4. For a unit square with
        // corners at plus or minus 0.5, CenterY works out to 0 / -2 = 0.
        this.CenterY = (y2 * (x4 - x2) * (y3 - y1) - (x2 - x1) *
            (y3 - y1) * (y4 - y2) - (x3 - x1) * y1 * (y4 - y2)) /
            ((x4 - x2) * (y3 - y1) - (y4 - y2) * (x3 - x1));
        // The x on line P2 to P4 at height CenterY. If P2 and P4 share the same y, the float
        // division yields infinity or NaN.
        this.CenterX = (this.CenterY - y2) * (x4 - x2) / (y4 - y2) + x2;
        var xt1 = (2 * this.CenterX * (y3 - y1) * (this.CenterX - x1) - 2 *
            this.CenterY * (x3 - this.CenterX) * (this.CenterX - x1)) / ((y3 - y1) *
            (this.CenterX - x1) - (this.CenterY - y1) * (x3 - this.CenterX));
        // The point (xt1, yt1) lies on the line from P1 through the center.
        var yt1 = xt1 * (this.CenterY - y1) / (this.CenterX - x1);
        // (xt2, yt2) is (xt1, yt1) reflected through the center.
        var xt2 = 2 * this.CenterX - xt1;
        var yt2 = 2 * this.CenterY - yt1;
        var xm3 = (2 * this.CenterY * (x4 - x3) * (x2 - x3) - 2 * this.CenterX *
            (y4 - this.CenterY) * (x2 - this.CenterX)) / ((y2 - this.CenterY) *
            (x4 - this.CenterX) - (y4 - this.CenterY) * (x2 - this.CenterX));
        // xm4 reflects xm3 through CenterX, and yp4 reflects xp3 through CenterY.
        var xm4 = 2 * this.CenterX - xm3;
        var xp3 = xm3 * (y2 - this.CenterY) / (x2 - this.CenterX);
        var yp4 = 2 * this.CenterY - xp3;
        var M = (xt1 * (xp3 - yt1) - yt1 * (xm3 - xt1)) / ((xm3 -
            xt1) * (yp4 - yt1) - (xm4 - xm3) * (xp3 - yt1));
        // P5 is fixed at (-0.5, -0.5), which is the viewport's lower-left corner after the shift.
        var visina1 = (x5 * (y4 - y1) - y5 * (x4 - x1)) / ((y2 -
            y1) * (x4 - x1) - (x2 - x1) * (y4 - y1));
        // Both ratios are multiplied by 640 to give the stored values.
        this.duzina = 640 * M;
        this.visina = 640 * visina1;
    }
}
