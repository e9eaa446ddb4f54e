// The Jalali (Shamsi) calendar of RaldaNo DatePicker's popup, on the browser's own Intl persian calendar.
RaldaNoCalendar.jalali = {
    formatter: new Intl.DateTimeFormat('en-u-ca-persian-nu-latn', { year: 'numeric', month: 'numeric', day: 'numeric' }),
    parts: function (date) {
        var parts = {};
        this.formatter.formatToParts(date).forEach(function (part) { parts[part.type] = Number(part.value); });
        return [parts.year, parts.month, parts.day];
    },
    toDate: function (y, m, d) {
        // Nowruz (1 Farvardin) falls on 19 to 21 March; Farvardin to Shahrivar have 31 days, Mehr to Bahman 30.
        var date = new Date(y + 621, 2, 19);
        while (this.parts(date)[0] < y)
            date.setDate(date.getDate() + 1);
        date.setDate(date.getDate() + (m - 1) * 31 - Math.max(m - 7, 0) + d - 1);
        return date;
    }
};
