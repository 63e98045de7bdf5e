/*
 * One UWB record point: integer X and Y coordinates and the time it was recorded.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
[Serializable]
public class TunnelPositioningInfoGetUwbRecordListDto
{
    public int X { get; set; }

    public int Y { get; set; }

    public DateTime RecordTime { get; set; }
}
