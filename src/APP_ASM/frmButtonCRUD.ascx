<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="frmButtonCRUD.ascx.cs" Inherits="BelsaTra.APP_ASM.frmButtonCRUD" %>
<p>
    <input type="button" id="cmdInsert" value="Tambah" onclick="frm.send('doInsertData')" />
    <input type="button" id="cmdUpdate" value="Ubah" onclick="frm.send('doUpdateData')" />
    <input type="button" id="cmdDelete" value="Hapus" onclick="frm.send('doDeleteData')" />
    <input type="button" id="cmdFind" value="Cari RUID" onclick="frm.find('doPopDataByRUID', 'fldRUID')" />
    <input type="button" id="cmdLookup" value="Daftar" onclick="frm.lookup(frm.page().lookup, 'fldMAIN_PROD_ITMNO', 'fldRUID', 'doPopDataByRUID')" />
</p>
