/*
 * Integration tests that run the real host in memory against a temporary SQLite file and drive
 * both services over HTTP. Each test gets its own database file and factory. The helpers send
 * device submits for device D1 and WeChat records for device D2, which keeps their lookups apart
 * by device. The restart test disposes the factory and builds a new one on the same file.
 */
using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Volo.Abp.Application.Dtos;
using Xunit;
using static System.Net.Http.HttpMethod;
using Zalvotia.Ics.Weighbridge.Records.Dtos;

namespace Zalvotia.Ics.Weighbridge.Tests
{
    public class WeighbridgeRecordTests : IDisposable
    {
        private const string Upload = "api/app/weighbridge-data-upload-record/";
        private const string Weixin = "api/app/weighbridge-weixin-record/record";
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with a fresh, empty
        /// file.
        /// </summary>
        private readonly string _database = Path.GetTempFileName();
        private WebApplicationFactory<Program> _factory;

        public WeighbridgeRecordTests() => Start();

        /// <summary>
        /// Points the Default connection string at the temp file. Start is called again later to
        /// simulate a restart.
        /// </summary>
        private void Start() => _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
            builder.UseSetting("ConnectionStrings:Default", "Data Source=" + _database));

        public void Dispose() => _factory.Dispose();

        private async Task<T> SendAsync<T>(HttpMethod method, string url, object body = null)
        {
            var response = await _factory.CreateClient().SendAsync(new(method, url) { Content = JsonContent.Create(body) });
            // Any non-success status throws here, so the 204 and 404 checks call the client
            // directly.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<T>();
        }

        /// <summary>
        /// RecordTime1 uses the given day of one fixed month, so the day number alone decides which
        /// record is newest.
        /// </summary>
        private Task<WeighbridgeRecordDto> SubmitAsync(string vehicleNo, int day, Guid sourceId = default) =>
            SendAsync<WeighbridgeRecordDto>(Post, Upload + "submit", new SubmitWeighbridgeRecordDto
            {
                DeviceNo = "D1", VehicleNo = vehicleNo, RecordTime1 = new(2026, 12, day), Image1 = [1], Weight2 = 9, SourceId = sourceId
            });

        /// <summary>
        /// ImageUrl is "u" plus the weight, so weight 4 gives "u4", which lets a test tell the
        /// weighings apart.
        /// </summary>
        private Task<WeighbridgeRecordDto> RecordAsync(HttpMethod method, string vehicleNo, double weight) =>
            SendAsync<WeighbridgeRecordDto>(method, Weixin,
                new CreateUpdateWeighbridgeRecordDto { DeviceNo = "D2", VehicleNo = vehicleNo, Weight = weight, ImageUrl = "u" + weight });

        [Fact]
        public async Task CreateKeepsTheHistoryIdOrMakesOne()
        {
            var historyId = Guid.NewGuid();
            Assert.Equal(historyId, (await SendAsync<WeighbridgeHistoryDto>(Post, Upload, new CreateWeighbridgeRecordDto { HistoryId = historyId })).Id);
            Assert.NotEqual(Guid.Empty, (await SendAsync<WeighbridgeHistoryDto>(Post, Upload, new CreateWeighbridgeRecordDto())).Id);
        }

        [Fact]
        public async Task SubmitStoresEveryFieldAndCheckSeesIt()
        {
            var sourceId = Guid.NewGuid();
            // Nothing refers to this Id yet, so the check starts out false.
            Assert.False(await SendAsync<bool>(Post, Upload + "check?historyId=" + sourceId));

            var record = await SubmitAsync("A1", 1, sourceId);

            Assert.NotEqual(Guid.Empty, record.Id);
            Assert.Equal((1, 9d, sourceId), (record.Image1[0], record.Weight2, record.SourceId));
            Assert.True(await SendAsync<bool>(Post, Upload + "check?historyId=" + sourceId));
        }

        [Fact]
        public async Task GetFindsTheNewestRecordOfTheVehicle()
        {
            var newest = await SubmitAsync("A1", 2);
            // This record is submitted later but dated day 1, so it must not win over the day 2
            // record.
            await SubmitAsync("A1", 1);
            await SubmitAsync("A2", 3);

            Assert.Equal(newest.Id, (await SendAsync<WeighbridgeRecordDto>(Get, Upload + "by-vehicle?deviceNo=D1&vehiceNo=A1")).Id);
            // There is no record for A9, so the result is null, which comes back as 204 No
            // Content.
            Assert.Equal(HttpStatusCode.NoContent, (await _factory.CreateClient().GetAsync(Upload + "by-vehicle?deviceNo=D1&vehiceNo=A9")).StatusCode);
        }

        [Fact]
        public async Task ListHoldsEveryRecordAfterARestart()
        {
            var ids = new[] { (await SubmitAsync("A1", 1)).Id, (await RecordAsync(Post, "W1", 4)).Id };
            // Disposing and starting again builds a new host on the same file. EnsureCreated keeps
            // the existing tables, so both rows remain.
            Dispose();
            Start();

            var list = await SendAsync<ListResultDto<WeighbridgeRecordDto>>(Get, Upload);
            Assert.Equal(ids.Order(), list.Items.Select(x => x.Id).Order());
        }

        [Fact]
        public async Task CreateRecordFillsTheFirstWeighing()
        {
            var record = await RecordAsync(Post, "W1", 4);

            Assert.Equal((4d, "u4", 0d), (record.Weight1, record.ImageUrl1, record.Weight2));
        }

        [Fact]
        public async Task UpdateRecordFillsTheSecondWeighing()
        {
            await RecordAsync(Post, "W1", 4);
            await RecordAsync(Post, "W2", 5);
            // The record completed is W1's from the first POST; W2's record stays untouched.
            var updated = await RecordAsync(Put, "W1", 6);
            var found = await SendAsync<WeighbridgeRecordDto>(Get, Upload + "by-vehicle?deviceNo=D2&vehiceNo=W1");

            Assert.Equal((updated.Id, 4d, 6d, "u6"), (found.Id, found.Weight1, found.Weight2, found.ImageUrl2));
        }

        [Fact]
        public async Task UpdateRecordOfAnUnknownVehicleIsNotFound()
        {
            // Sent directly because SendAsync would throw on the 404.
            var response = await _factory.CreateClient().PutAsJsonAsync(Weixin, new CreateUpdateWeighbridgeRecordDto { VehicleNo = "W9" });

            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            await RecordAsync(Post, "W9", 4);
        }
    }
}
