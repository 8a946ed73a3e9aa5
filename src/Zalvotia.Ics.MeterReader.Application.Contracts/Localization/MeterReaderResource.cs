/*
 * Empty class with no members, usable only as a type key.
 */
namespace Zalvotia.Ics.MeterReader.Localization;

public class MeterReaderResource;
