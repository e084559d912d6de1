// BelsaTra pages: post the page's inputs as JSON to its web methods, show RSLT_MSG and fill the inputs
// from a record read back. The page's <body> names its web service (data-service), the argument that
// carries its record (data-arg), the suffix of its methods (data-suffix), its lookup (data-lookup) and
// the way back to the web root (data-root).
var frm = {
    page: function () { return document.body.dataset; },

    post: function (psUrl, poArgs, pfDone) {
        var loXhr = new XMLHttpRequest();
        loXhr.open("POST", psUrl, true);
        loXhr.setRequestHeader("Content-Type", "application/json; charset=utf-8");
        loXhr.onload = function () {
            var loAnswer = {};
            try { loAnswer = JSON.parse(loXhr.responseText); } catch (e) { }
            if (loXhr.status != 200) { frm.showMsg(loAnswer.Message || loXhr.statusText); return; }
            pfDone(loAnswer.d);
        };
        loXhr.send(JSON.stringify(poArgs));
    },

    getInputs: function () {
        var loRecord = {};
        var laInputs = document.querySelectorAll("input[type=text], input[type=password], select");
        for (var i = 0; i < laInputs.length; i++) loRecord[laInputs[i].id] = laInputs[i].value;
        return loRecord;
    },

    fillInputs: function (poRecord) {
        for (var lsField in poRecord) {
            var loInput = document.getElementById(lsField);
            if (loInput && (loInput.tagName == "INPUT" || loInput.tagName == "SELECT")) loInput.value = poRecord[lsField] == null ? "" : poRecord[lsField];
        }
    },

    showMsg: function (psMsg) {
        document.getElementById("RSLT_MSG").textContent = (psMsg || "").replace(/<BR>/gi, "\n");
    },

    // posts the inputs as the page's record; when asked, goes on to the URL a valid answer returns
    send: function (psMethod, pbGo) {
        var loArgs = {};
        loArgs[frm.page().arg] = frm.getInputs();
        frm.post(frm.page().service + "/" + psMethod + frm.page().suffix, loArgs, function (d) {
            frm.showMsg(d.RSLT_MSG);
            if (pbGo && d.IS_VALID == "Y" && d.RSLT_URL) window.location = frm.page().root + d.RSLT_URL;
        });
    },

    // reads a record back by the key in one input and fills the inputs with it
    find: function (psMethod, psKeyField) {
        var loKey = document.getElementById(psKeyField), lsKey = loKey.value;
        frm.post(frm.page().service + "/" + psMethod + frm.page().suffix, { psRUID: lsKey }, function (d) {
            frm.fillInputs(d);
            if (!loKey.value) loKey.value = lsKey;
            frm.showMsg(d.RSLT_MSG);
        });
    },

    // shows the rows a lookup finds for the value in one input; a click on a row puts its key in
    // psKeyField and reads that record back with psFindMethod
    lookup: function (psLkpID, psSearchField, psKeyField, psFindMethod) {
        var lsSearch = document.getElementById(psSearchField).value;
        frm.post(frm.page().root + "WebServices/WSHelper.asmx/showLookUp", { psLkpID: psLkpID, psSearchValue: [lsSearch] }, function (d) {
            var loTable = document.getElementById("LOOKUP");
            var lsHtml = "<caption>" + d.ContainerConfig.CONFIG_TITLE_LANG_ID + "</caption><tr>";
            d.aoColumns.forEach(function (c) { if (c.CONFIG_ISHIDDEN != "Y") lsHtml += "<th>" + c.CONFIG_LANG_ID + "</th>"; });
            loTable.innerHTML = lsHtml + "</tr>";
            (d.aaData || []).forEach(function (r) {
                var loRow = loTable.insertRow(-1);
                r.forEach(function (v, c) { if (d.aoColumns[c].CONFIG_ISHIDDEN != "Y") loRow.insertCell(-1).textContent = v; });
                loRow.onclick = function () { document.getElementById(psKeyField).value = r[0]; frm.find(psFindMethod, psKeyField); };
            });
            if (!d.aaData) frm.showMsg(d.ContainerConfig.CONFIG_MSG_ZRECORD1_LANG_ID);
        });
    }
};
