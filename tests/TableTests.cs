/*
 * Round-trips a shop config table through ProtobufSerializer, writing it to bytes and reading it
 * back by type, and checks each field of both rows. It also checks that a subclass of the row type
 * is refused when written alone or inside the table's list.
 */
using System;
using System.IO;
using com.rg;
using obdelin;
using Xunit;

namespace Tests
{
    public class TableTests
    {
        // A row type the serializer was not built for.
        private class MyShop : CONFIG_SHOP { }

        private static byte[] Write(object table)
        {
            MemoryStream tStream = new MemoryStream();
            new ProtobufSerializer().Serialize(tStream, table);
            // ToArray copies the whole buffer whatever the stream's position, so no rewind is
            // needed after Serialize.
            return tStream.ToArray();
        }

        // Reads the way DataTable<T>.Load in the game does.
        private static T Load<T>(byte[] bytes)
        {
            // The new stream over the bytes starts at position 0, so reading begins at the first
            // written byte.
            return (T)new ProtobufSerializer().Deserialize(new MemoryStream(bytes), null, typeof(T));
        }

        [Fact]
        public void ShopTableReadsBackItsRows()
        {
            CONFIG_SHOP_ARRAY tTable = new CONFIG_SHOP_ARRAY();
            tTable.items.Add(new CONFIG_SHOP { ID = 1, costcrystal = "20", costgold = "0", open = 1 });
            tTable.items.Add(new CONFIG_SHOP { ID = 2, costcrystal = "", costgold = "300" });

            CONFIG_SHOP_ARRAY tRead = Load<CONFIG_SHOP_ARRAY>(Write(tTable));

            Assert.Equal(2, tRead.items.Count);
            Assert.Equal(1, tRead.items[0].ID);
            Assert.Equal("20", tRead.items[0].costcrystal);
            Assert.Equal("0", tRead.items[0].costgold);
            Assert.Equal(1, tRead.items[0].open);
            Assert.Equal(2, tRead.items[1].ID);
            // The empty cost is not written; it comes back as "", not null.
            Assert.Equal("", tRead.items[1].costcrystal);
            Assert.Equal("300", tRead.items[1].costgold);
            // Row 2 never set open, so it reads back as the int default 0.
            Assert.Equal(0, tRead.items[1].open);
        }

        [Fact]
        public void UnknownSubtypeIsRefused()
        {
            // Writing the subtype throws InvalidOperationException both alone and nested in the
            // table; the nested case's message must mention sub-type.
            Assert.Throws<InvalidOperationException>(() => Write(new MyShop { ID = 1 }));

            CONFIG_SHOP_ARRAY tTable = new CONFIG_SHOP_ARRAY();
            tTable.items.Add(new MyShop { ID = 1 });
            InvalidOperationException tEx = Assert.Throws<InvalidOperationException>(() => Write(tTable));
            Assert.Contains("sub-type", tEx.Message);
        }
    }
}
