/*
 * Prints every ServiceType member as its number and name, one per line.
 */
using System;
using torneTec.DAQServices;

foreach (ServiceType type in Enum.GetValues<ServiceType>())
{
    Console.WriteLine($"{(int)type} {type}");
}
