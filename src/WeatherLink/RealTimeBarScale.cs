	internal unsafe partial class Module1
	{
		// take the axis bounds RescaleRealTimeBar found and redraw each icon's label on the new scale
		internal static void ApplyRescale(RealTimeBar* rtb)
		{
			rtb->maxAxis = rtb->newMax;
			rtb->minAxis = rtb->newMin;
			rtb->maxAxis2 = rtb->newMax2;
			rtb->minAxis2 = rtb->newMin2;
			// DrawIconText reads the icon from rtb->index, so the loop borrows that field and
			// restores it afterwards.
			int saveIndex = rtb->index;
			for (rtb->index = 0; rtb->index < rtb->numIcons; rtb->index++)
				DrawIconText(rtb);
			rtb->index = saveIndex;
		}
	}
