using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Weighbridge.Records.Dtos;

namespace Zalvotia.Ics.Weighbridge
{
    /// <summary>
    /// Stores the output DTOs themselves as entities.
    /// </summary>
    public class WeighbridgeDbContext(DbContextOptions<WeighbridgeDbContext> options) : DbContext(options)
    {
        public DbSet<WeighbridgeHistoryDto> Histories => Set<WeighbridgeHistoryDto>();

        public DbSet<WeighbridgeRecordDto> Records => Set<WeighbridgeRecordDto>();

        /// <summary>The newest record (by RecordTime1) of a device and vehicle, or null.</summary>
        public Task<WeighbridgeRecordDto> FindLatestRecordAsync(string deviceNo, string vehicleNo)
        {
            return Records.Where(x => x.DeviceNo == deviceNo && x.VehicleNo == vehicleNo)
                .OrderByDescending(x => x.RecordTime1).FirstOrDefaultAsync();
        }
    }
}
