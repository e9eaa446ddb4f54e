// RaldaNo DatePicker's popup calendar: a month of the Gregorian or the Jalali calendar, opened by its button.
function RaldaNoCalendar(options) {
    this.options = options;
    this.input = document.getElementById(options.inputField);
    this.button = document.getElementById(options.button);
    this.calendar = RaldaNoCalendar[options.dateType] || RaldaNoCalendar.gregorian;
}

RaldaNoCalendar.gregorian = {
    parts: function (date) { return [date.getFullYear(), date.getMonth() + 1, date.getDate()]; },
    toDate: function (y, m, d) { return new Date(y, m - 1, d); }
};

RaldaNoCalendar.days = function (from, to) {
    return Math.round((to - from) / 864e5);
};

RaldaNoCalendar.prototype.format = function (y, m, d) {
    var pad = function (n) { return (n < 10 ? '0' : '') + n; };
    return this.options.ifFormat.replace('%Y', y).replace('%m', pad(m)).replace('%d', pad(d));
};

RaldaNoCalendar.prototype.toggle = function () {
    if (this.popup) {
        document.body.removeChild(this.popup);
        this.popup = null;
        return;
    }
    var at = this.button.getBoundingClientRect(), order = this.options.ifFormat.match(/%[Ymd]/g),
        numbers = this.input.value.match(/\d+/g), date = this.calendar.parts(new Date());
    if (numbers && numbers.length == 3)
        date = [numbers[order.indexOf('%Y')], numbers[order.indexOf('%m')]].map(Number);
    this.popup = document.createElement('div');
    this.popup.className = 'RaldaNoCalendar';
    this.popup.style.left = at.left + window.pageXOffset + 'px';
    this.popup.style.top = at.bottom + window.pageYOffset + 'px';
    document.body.appendChild(this.popup);
    this.show(date[0], date[1]);
};

RaldaNoCalendar.prototype.show = function (y, m) {
    if (m < 1 || m > 12) {
        y += m < 1 ? -1 : 1;
        m = m < 1 ? 12 : 1;
    }
    var self = this, lang = RaldaNoCalendar.lang, calendar = this.calendar, weeks = this.options.weekNumbers,
        first = calendar.toDate(y, m, 1), yearStart = calendar.toDate(y, 1, 1),
        length = RaldaNoCalendar.days(first, m < 12 ? calendar.toDate(y, m + 1, 1) : calendar.toDate(y + 1, 1, 1)),
        lead = (first.getDay() - lang.firstDay + 7) % 7, yearLead = (yearStart.getDay() - lang.firstDay + 7) % 7,
        today = this.format.apply(this, calendar.parts(new Date())),
        html = '<table><tr><td class="nav" data-step="-1">&lsaquo;</td><td class="title" colspan="' + (weeks ? 6 : 5) + '">' +
            lang[this.options.dateType][m - 1] + ' ' + y + '</td><td class="nav" data-step="1">&rsaquo;</td></tr><tr>' +
            (weeks ? '<th>' + lang.week + '</th>' : '');
    for (var i = 0; i < 7; i++)
        html += '<th>' + lang.days[(i + lang.firstDay) % 7] + '</th>';
    for (var d = 1 - lead; d <= length; d += 7) {
        html += '</tr><tr>';
        if (weeks)
            html += '<td class="week">' + (Math.floor((RaldaNoCalendar.days(yearStart, first) + Math.max(d, 1) - 1 + yearLead) / 7) + 1) + '</td>';
        for (i = d; i < d + 7; i++) {
            var text = this.format(y, m, i);
            html += i < 1 || i > length ? '<td></td>' : '<td class="day' + (text == today ? ' today' : '') +
                (text == this.input.value ? ' selected' : '') + '">' + i + '</td>';
        }
    }
    this.popup.innerHTML = html + '</tr></table>';
    this.popup.onclick = function (e) {
        var target = e.target;
        if (target.getAttribute('data-step'))
            self.show(y, m + Number(target.getAttribute('data-step')));
        else if (/\bday\b/.test(target.className)) {
            self.input.value = self.format(y, m, Number(target.innerHTML));
            self.toggle();
        }
    };
};
