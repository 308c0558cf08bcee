/*
 * Pushes a firmware image to one or more networked units over TCP and then tells each unit to
 * commit it. SendFile reads the whole stream into memory and, per unit, sends it in 256-byte
 * blocks, each in a 270-byte packet. After every packet it waits for a 12-byte reply that must
 * echo the packet's tag bytes and carry a zero error code. SendCheckWrite sends a single 12-byte
 * command to each unit and reads its reply. Both report status text and progress to the owning
 * Frm_FirmUpdate form.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace NX2K_Project_Navigator.UI
{
	internal class FirmSender
	{
		/// <summary>
		/// Shared by both methods and replaced for each unit, so only one transfer can use an
		/// instance at a time.
		/// </summary>
		private TcpClient tcpclient;
		/// <summary>
		/// All status messages and progress percentages go to this form.
		/// </summary>
		private Frm_FirmUpdate parent;
		/// <summary>
		/// FirmSenderクラスのコンストラクタ
		/// </summary>
		/// <param name="_parent"></param>
		public FirmSender(Frm_FirmUpdate _parent)
		{
			this.parent = _parent;
		}

		/// <summary>
		/// ファームファイルを送信
		/// </summary>
		/// <param name="sendFs"></param>
		/// <param name="unitNum"></param>
		/// <param name="ipAdr"></param>
		public bool SendFile(FileStream sendFs,int unitNum,string[] ipAdr)
		{
			int cnt=0;
			// The whole file is read once, and the same buffer is sent to every unit.
			byte []fileData=new byte[sendFs.Length];
			sendFs.Read(fileData,0,(int)sendFs.Length);
			
			// Units are numbered from 1, and unit i uses ipAdr[i-1], so ipAdr needs at least
			// unitNum entries.
			for(int i=1;i<=unitNum;i++)
			{
				parent.Message(Msg.NX2000へ接続中);
				try
				{
					//TcpClientを作成し、サーバーと接続する
					tcpclient = new TcpClient(ipAdr[i-1],8086);
				}
				catch(Exception ex)
				{
					parent.Message(Msg.接続失敗+ex.Message);
					// The first failure ends the whole run, and no later unit is tried.
					return false;
				}

				//NetworkStreamを取得する
				NetworkStream ns = tcpclient.GetStream();
				ns.ReadTimeout=10000;
				parent.Message(Msg.ファームを転送します);
				
				/*---ファーム本体送信---*/
				/*---ヘッダ作成---*/
				byte []header=new byte[14];
				// Each packet holds a 14-byte header followed by 256 data bytes.
				byte []packet=new byte[270];
				byte []receiveHeader=new byte[12];
				byte []cmdID=null;
				Random rand;
				
				// For a 1000-byte file, quotient is 3 and remainder is 232: three full blocks
				// (indices 0–2), then a final block 3 carrying 232 bytes.
				int quotient=fileData.Length / 256;
				int remainder=fileData.Length %256;//余りのbyte数
				int cnt_fw=0;
				parent.Message(Msg.Unit__にファーム転送中前+i.ToString()+Msg.Unit__にファーム転送中後);
				
				for(;cnt_fw<quotient;cnt_fw++)
				{
					header[0]=(byte)0x01;//Size
					header[1]=14;
					header[2]=32;//CmdID
					header[3]=0;
					header[4]=0;//Err
					header[5]=(byte)i;//UnitNo
					header[12]=0x00;//送信回数
					header[13]=0x00;
					cmdID=new byte[2];
					ns.ReadTimeout=3000;

					rand=new Random();
					// Bytes 6–7 are a random tag; the reply must echo them, and the check below
					// enforces that.
					header[6]=(byte)rand.Next(255);
					header[7]=(byte)rand.Next(255);
					Int16 n=(Int16)cnt_fw;
					// On a little-endian host, cmdID[1] is the high byte, so bytes 12–13 hold the
					// block index high byte first.
					cmdID=BitConverter.GetBytes(n);
					header[12]=(byte)cmdID[1];
					header[13]=(byte)cmdID[0];
					
					Array.Copy(header,packet,14);
					Array.Copy(fileData,(cnt_fw*256),packet,14,256);
					
					ns.Write(packet,0,270);
					ns.Flush();
					
					// Bytes 6–7 of the reply must match the tag, and bytes 8–9 hold the error
					// code.
					ns.Read(receiveHeader,0,12);
					if(receiveHeader[6]!=header[6] || receiveHeader[7]!=header[7])
					{
						//通信エラー
						parent.Message(Msg.転送エラー);
						tcpclient.Close();
						parent.Message(Msg.NX2000から切断);
						return false;
					    }
					Int16 err=BitConverter.ToInt16(receiveHeader,8);
					if(err!=0)
					{
						parent.Message(Msg.転送エラー);
						tcpclient.Close();
						parent.Message(Msg.NX2000から切断);
						return false;
					}

					// With quotient 4 and unitNum 2, unit 1 reports 12, 25, 37, 50, and unit 2
					// continues from cnt 5 up to 100.
					parent.Progress((++cnt)*100/quotient/unitNum);
				}
				
				// The final packet is pre-filled with 0xff, so the bytes after the remainder stay
				// 0xff. Header bytes 0–11, including the tag, carry over from the last loop pass.
				packet=Enumerable.Repeat((byte)0xff,270).ToArray();
				// Both bytes of the final block index are set here, high byte first.
				header[12]=(byte)(quotient>>8);
				header[13]=(byte)quotient;
				
				Array.Copy(header,packet,14);
				// This final block is always sent, even when remainder is 0; in that case its data
				// is all 0xff.
				Array.Copy(fileData,(quotient*256),packet,14,remainder);
				
				ns.Write(packet,0,270);
				ns.Flush();
				ns.Read(receiveHeader,0,12);

				if(receiveHeader[6]!=header[6] || receiveHeader[7]!=header[7])
				{
					//通信エラー
					parent.Message(Msg.転送エラー);
					tcpclient.Close();
					parent.Message(Msg.NX2000から切断);
					return false;
				}
				Int16 lastErr=BitConverter.ToInt16(receiveHeader,8);
				if(lastErr!=0)
				{
					parent.Message(Msg.転送エラー);
					tcpclient.Close();
					parent.Message(Msg.NX2000から切断);
					return false;
				}
					
				// This snaps progress to the exact end-of-unit share, for example 50 after unit 1
				// of 2.
				parent.Progress(100*i/unitNum);

                //ストリームと接続を閉じる
                ns.Close();
                tcpclient.Close();
            }
			
			//書込みファイルを閉じる
			sendFs.Close();
			Thread.Sleep(1000);
			parent.Message(Msg.転送完了);
			parent.Message(Msg.NX2000から切断);

			return true;
		}
		
		/// <summary>
		/// For each unit, sends command 33 with fixed bytes in 6–7 and no payload. A nonzero error
		/// in the reply stops the run with the MD5 message; the tag is not compared here.
		/// </summary>
		public bool SendCheckWrite(int unitNum, string[] ipAdr)
		{
			parent.Message(Msg.NX2000へ接続中);
			parent.Progress(0);
			for(int i=1;i<=unitNum;i++)
			{
				try
				{
					tcpclient = new TcpClient(ipAdr[i-1],8086);
				}
				catch
				{
					parent.Message(Msg.接続失敗);
					return false;
				}

				//NetworkStreamを取得する
				NetworkStream ns = tcpclient.GetStream();
				ns.ReadTimeout=3000;

				parent.Message(Msg.Unit__に書き込み命令を発行します前+i.ToString()+Msg.Unit__に書き込み命令を発行します後);

                /*---CMDID=0x0021 検出チェック＆書き込み＆再起動---*/
                byte[] header = new byte[12];
                byte[] receiveHeader = new byte[12];

                // Unlike the 14-byte transfer header, byte 0 is 0 and byte 1 is 12, matching this
                // 12-byte frame.
                header[0] = 0x00; //Size
                header[1] = 12;
                header[2] = 33; //CmdID
                header[3] = 0;
                header[4] = 0; //Err
                header[5] = (byte)i; //UnitNo
                header[6] = 0xF8; //書込命令
                header[7] = 0x8F;

                ns.Write(header, 0, 12);
                ns.Flush();
                ns.Read(receiveHeader, 0, 12);

                Int16 err = BitConverter.ToInt16(receiveHeader, 8);

                if (err != 0)
                {
                    parent.Message(Msg.MD5が一致しません);
                    tcpclient.Close();
                    parent.Message(Msg.NX2000から切断);
                    return false;
                }
                parent.Message(Msg.書き込み命令送信完了);
                parent.Progress(100 * i / unitNum);

                //ストリームと接続を閉じる
                ns.Close();
                tcpclient.Close();
            }
			parent.Message(Msg.ALMランプがパターンで点滅したら電源を再投入してください);
			return true;
		}

        /// <summary>
        /// 文字列定数リソース
        /// </summary>
        private static class Msg
        {
            public const string NX2000へ接続中 = "NX-2000へ接続中…";
            public const string 接続失敗 = "接続失敗 : ";
            public const string ファームを転送します = "ファームを転送します";
            public const string Unit__にファーム転送中前 = "Unit";
            public const string Unit__にファーム転送中後 = "にファーム転送中";
            public const string 転送エラー = "転送エラー";
            public const string NX2000から切断 = "NX-2000から切断";
            public const string 転送完了 = "転送完了";
            public const string Unit__に書き込み命令を発行します前 = "Unit";
            public const string Unit__に書き込み命令を発行します後 = "に書き込み命令を発行します";
            public const string MD5が一致しません = "MD5が一致しません";
            public const string 書き込み命令送信完了 = "書き込み命令送信完了";
            public const string ALMランプがパターンで点滅したら電源を再投入してください = "ALMランプが・・－・のパターンで点滅したら電源を再投入してください";
        }

    }
}
