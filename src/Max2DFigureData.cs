namespace GraphicFigureTest
{
    /// <summary>
    /// Sizes of the figure tables. icosa_peaks_r is the circumradius of the icosahedron of
    /// icosa_peaks_values, whose edge is 2·√3: (√3/2)·√(10+2√5).
    /// </summary>
    sealed class Max2DFigureData
    {
        public const float icosa_peaks_r = 3.2945564f;
    }
}
