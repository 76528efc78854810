/*
 * Mail entry with read and package states as uint, send and limit times, sender, body, package
 * code and the gold, ruby, skill and box attached.
 */
using System;

public interface IMailValue : ISingleValue, IStoreValue
{
	ulong       Mail_ID				{ get; }
	uint        Read				{ get; }
	uint		PackageState		{ get; }
	
	DateTime    SendTime			{ get; }
	DateTime    LimiteTime			{ get; }

	string      SenderName			{ get; }
	string      MailBody			{ get; }
	string      PackageCode			{ get; }

	int         GainGold			{ get; }
	int         GainRuby			{ get; }
	int			GainSkillIndex		{ get; }
	int			GainSkillAmount		{ get; }
	int			GainBox				{ get; }
}
