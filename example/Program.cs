/*
 * Starts an ABP application from MessageApplicationContractsModule and initializes it before
 * resolving services. It then creates a "news" channel and sends one message on it to a single
 * user with a new random Guid. Last, it prints the message id that the send call returns.
 */
using System;
using IxvoLio.Abp.Message;
using IxvoLio.Abp.Message.Dtos;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;

using var application = await AbpApplicationFactory.CreateAsync<MessageApplicationContractsModule>();
await application.InitializeAsync();
var services = application.ServiceProvider;

var channel = await services.GetRequiredService<IMessageChannelAppService>()
    .CreateAsync(new() { Name = "news", DisplayName = "News" });
var response = await services.GetRequiredService<IMessageSendAppService>().SendAsync(new()
{
    Title = "Hello",
    ChannelId = channel.Id,
    Receivers = [new() { ReceiverType = MessageReceiverType.User, Receiver = Guid.NewGuid().ToString() }]
});
Console.WriteLine($"Sent message {response.MessageId}");
