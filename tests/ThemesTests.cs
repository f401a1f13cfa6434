/*
 * Covers the theme pickers for card backs, card faces and backgrounds. Choices are checked through
 * the show dump and PlayerPrefs, and a locked back is unlocked by a network request followed by a
 * rewarded video. The http_proxy variable steers that request. First it points to a port that has
 * just been closed, so the request fails with an error panel; then it points to LISTENER, which
 * answers once with an empty 200 reply. PICKER and LOCKED open a picker, read it and close it with
 * OK.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class ThemesTests
{
	const string ELS = "/BG/SBOX/CTT/ELS/EL[";

	static string PICKER(int S, string BLK, int FROM, int TO)
	{
		string SHOW = RUN.DO("click THEMS_BLK_UI_A.NW_ID_CLK " + S, "show");
		// Entries FROM to TO carry the Watch caption on their BLR overlay, and entry FROM - 1 has
		// no overlay, so FROM is the first locked entry.
		for (int i = FROM; i <= TO; i++) { Assert.Contains(BLK + ELS + i + "]/BLR/WATCH_BMG/Text (0, 0) \"Watch\"", SHOW); }
		Assert.DoesNotContain(BLK + ELS + (FROM - 1) + "]/BLR", SHOW);
		RUN.DO("click THEMS_BLK_UI_A.OK_BTN_CLK");
		return SHOW;
	}

	static void LOCKED(int ID, bool YES)
	{
		RUN.DO("click THEMS_BLK_UI_A.NW_ID_CLK 3");
		Assert.Equal(YES, Host.Lookup("THEMS_CARD_BACKS_BLK_UI" + ELS + ID + "]/BLR") != null);
		RUN.DO("click THEMS_BLK_UI_A.OK_BTN_CLK");
	}

	/// A proxy on this machine that answers every request.
	static TcpListener LISTENER()
	{
		// Port 0 lets the system choose a free port, which is read back through LocalEndpoint.
		var L = new TcpListener(IPAddress.Loopback, 0);
		L.Start();
		Task.Run(async () =>
		{
			using (var C = await L.AcceptTcpClientAsync())
			{
				var S = C.GetStream();
				// It reads one request without parsing it, answers, and closes the connection;
				// only the first connection is accepted.
				await S.ReadAsync(new byte[4096], 0, 4096);
				byte[] R = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
				await S.WriteAsync(R, 0, R.Length);
			}
		});
		return L;
	}

	[Fact]
	public void PICKERS_CAPTION_CHOOSE_AND_UNLOCK()
	{
		string PROXY = Environment.GetEnvironmentVariable("http_proxy");
		RUN.DEALT();
		RUN.DO("click MN_BTM_BLK_UI_A.THEMES_UI_CLK");
		PICKER(3, "THEMS_CARD_BACKS_BLK_UI", 10, 23);
		PICKER(4, "THEMS_CARD_FACES_BLK_UI", 8, 10);
		PICKER(5, "THEMS_BG_BLK_UI", 10, 21);
		RUN.DO("click THEMS_BLK_UI_A.CARD_BACK_ID_CLK 7", "click THEMS_BLK_UI_A.CARD_FACE_ID_CLK 3", "click THEMS_BLK_UI_A.BG_ID_CLK 4");
		string SHOW = RUN.DO("show");
		var DOWN = GL.DECK.Values.First(C => C.CBG_STS == 0);
		var UP = GL.DECK.Values.First(C => C.CBG_STS == 1);
		Assert.Contains(DOWN.GO.name + " (390, 560) [GAME/IMG/DECKS/CBG_7]", SHOW);
		Assert.Contains(UP.GO.name + " " + UP.GO.transform.position + " [GAME/IMG/DECKS/3/" + UP.ID + "]", SHOW);
		Assert.Contains("ORNT_BG_BLK_UI/P/BG (0, 0) [GAME/IMG/P/BG_4]", SHOW);
		Assert.Equal(new[] { 7, 3, 4 }, new[] { "THEME_CARD_BACK_ID", "THEME_CARD_FACE_ID", "THEME_BG_ID" }.Select(PlayerPrefs.GetInt));
		//- offline: nothing answers where the proxy points
		var CLOSED = new TcpListener(IPAddress.Loopback, 0);
		CLOSED.Start();
		Environment.SetEnvironmentVariable("http_proxy", "http://" + CLOSED.LocalEndpoint);
		CLOSED.Stop();
		RUN.DO("click THEMS_BLK_UI_A.CARD_BACK_ID_BLR_CLK 15", "wait 0.2");
		Assert.Contains("NET_ERR_BLK_UI/TITLE_TXT (0, 0) \"Please, check your\\ninternet connection\"", RUN.DO("show"));
		RUN.DO("click NET_ERR_BLK_UI_A.CLOSE_BTN_CLK");
		Assert.Null(Host.Lookup("NET_ERR_BLK_UI"));
		//- online
		var L = LISTENER();
		Environment.SetEnvironmentVariable("http_proxy", "http://" + L.LocalEndpoint);
		string OUT = RUN.DO("click THEMS_BLK_UI_A.CARD_BACK_ID_BLR_CLK 15", "wait 0.5");
		L.Stop();
		// The proxy value read at the start is put back so the rest of the process sees the
		// environment unchanged.
		Environment.SetEnvironmentVariable("http_proxy", PROXY);
		Assert.Contains("ad rewarded video", OUT);
		LOCKED(15, false);
		// Restarting in the same folder shows the unlock of back 15 was saved, while back 16 stays
		// locked.
		RUN.DEALT(RUN.DIR);
		RUN.DO("click MN_BTM_BLK_UI_A.THEMES_UI_CLK");
		LOCKED(15, false);
		LOCKED(16, true);
	}
}
